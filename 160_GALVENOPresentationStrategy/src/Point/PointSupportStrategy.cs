/*
 * Builds the wireframe symbol for a point support from IPointSupportDrawStrategyData.
 * BuildDrawElement scales the symbol size and places a local frame at the offset support point.
 * From that frame it derives three frames, one per local axis, and draws one symbol for each of
 * the three rotations and each of the three displacements, chosen by whether that component is
 * Rigid or Flexible. Every helper appends to one shared entity list, which is then colored and
 * attached to the returned DrawEntity.
 */
using System;
using System.Collections.Generic;
using GALVENO.GraphlorlaNex;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.Geometry2D.Polyline2d.Segments;
using GALVENO.StructModel.Structure;
using GALVENO.EyeshotAdapter;

namespace GALVENO.PresentationStrategy.Point
{
	class PointSupportStrategy : IDrawStrategy
	{
		public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
		{
			IDrawEntity drawEntity = new DrawEntity();
			// Any other data type fails the cast and gets back an empty DrawEntity.
			IPointSupportDrawStrategyData data = strategyData as IPointSupportDrawStrategyData;

			if (data == null)
				return drawEntity;

			//determine size
			double size = (data.Size) * data.ScaleXYZ;
			// A zero size, for example Size 0.5 with ScaleXYZ 0, returns an empty DrawEntity
			// rather than degenerate geometry.
			if (size.IsZero(1e-09))
				return drawEntity;

			// Every symbol is drawn at this local z, below the support point, and joined to it by
			// a stem line; with size 0.2 the symbols sit at local z = -0.6.
			double localZ = -size * 3.0;
			var color = data.Color;

			var offset = new Point3D(data.OffsetX, data.OffsetY, data.OffsetZ);
			// The frame origin is the support point moved by the offset, so all symbols and stems
			// end at the shifted point.
			var matrix = new Matrix44(GeomOperation.Add(data.Point, offset), data.LocalX, data.LocalY);
			IList<IEntity> entities = new List<IEntity>();

			var matrixX = GetMatrixInX(matrix);
			var matrixY = GetMatrixInY(matrix);
			var matrixZ = GetMatrixInZ(matrix);
			// Rotation and displacement for the same axis share one frame and the same height, so
			// their symbols overlap at one level and their stems coincide.
			this.PrepareSupportForRotation(matrixX, data.Rx, size, localZ, entities);
			this.PrepareSupportForRotation(matrixY, data.Ry, size, localZ, entities);
			this.PrepareSupportForRotation(matrixZ, data.Rz, size, localZ, entities);
			this.PrepareSupportForDisplacement(matrixX, data.X, size, localZ, entities);
			this.PrepareSupportForDisplacement(matrixY, data.Y, size, localZ, entities);
			this.PrepareSupportForDisplacement(matrixZ, data.Z, size, localZ, entities);

			// Color.FromRgb sets alpha to 255, so any transparency in the input color is dropped.
			color = System.Windows.Media.Color.FromRgb(color.R, color.G, color.B);
			PolylineBase.SetColorForAllEntities(entities, color);

			drawEntity.Entities.AddRange(entities);
			PolylineBase.AssociateEntityList(drawEntity, entities);
			return drawEntity;
		}

		/// <summary>
		/// True only when all six components are Rigid.
		/// </summary>
		private bool IsFixed(IPointSupportDrawStrategyData data)
		{
			bool isFixed = false;

			if (data.X == SupportTypeInDirrection.Rigid &&
				data.Y == SupportTypeInDirrection.Rigid &&
				data.Z == SupportTypeInDirrection.Rigid &&
				data.Rx == SupportTypeInDirrection.Rigid &&
				data.Ry == SupportTypeInDirrection.Rigid &&
				data.Rz == SupportTypeInDirrection.Rigid)
			{
				isFixed = true;
			}
			return isFixed;
		}

		private void PrepareFixedSupport(Matrix44 matrix, double size, IList<IEntity> entityList)
		{
			var c = GraphlorlaNexFactory.CreateBox(size * 0.3, size, size);
			// The vector is half the box dimensions, for example (-0.15, -0.5, -0.5) for size 1.
			// It is added to the origin in global coordinates before the box is transformed into
			// the frame.
			matrix.Origin = GeomOperation.Add(matrix.Origin, new Vector3D(0.3, 1.0, 1.0) * size * -0.5);
			c.TransformBy(matrix.Origin, matrix.AxisX, matrix.AxisY, matrix.AxisZ);
			entityList.Add(c);
		}

		/// <summary>
		/// True only when the three displacements are Rigid and the three rotations are Free.
		/// </summary>
		private bool IsHinged(IPointSupportDrawStrategyData data)
		{
			bool isHinged = false;

			if (data.X == SupportTypeInDirrection.Rigid &&
				data.Y == SupportTypeInDirrection.Rigid &&
				data.Z == SupportTypeInDirrection.Rigid &&
				data.Rx == SupportTypeInDirrection.Free &&
				data.Ry == SupportTypeInDirrection.Free &&
				data.Rz == SupportTypeInDirrection.Free)
			{
				isHinged = true;
			}
			return isHinged;
		}

		private void PrepareHingedSupport(Matrix44 matrix, double size, IList<IEntity> entityList)
		{
			double b = size * 0.7;
			double d = -b;

			// With size 1, the cone is placed at local z = -0.7 and the cylinder, with length 1,
			// at local z = -1.7, so both stack below the origin.
			var c1 = GraphlorlaNexFactory.CreateCone(size, 0, b, 4);

			var offset = matrix.TransformToGCS(new Point3D(0, 0, d));
			c1.TransformBy(offset, matrix.AxisX, matrix.AxisY, matrix.AxisZ);
			entityList.Add(c1);

			double h = size;
			d -= h;
			var c2 = GraphlorlaNexFactory.CreateCylinder(size * 0.2, h, 8);

			offset = matrix.TransformToGCS(new Point3D(0, 0, d));
			c2.TransformBy(offset, matrix.AxisX, matrix.AxisY, matrix.AxisZ);
			entityList.Add(c2);
		}

		/// <summary>
		/// Despite the parameter name, this receives the displacement type. Free or any other value
		/// adds nothing.
		/// </summary>
		private void PrepareSupportForDisplacement(Matrix44 matrix, SupportTypeInDirrection rotation, double size, double height,
			IList<IEntity> entityList)
		{
			if (rotation == SupportTypeInDirrection.Rigid)
				this.PrepareRigidDisplacement(matrix, size, height, entityList);
			else if (rotation == SupportTypeInDirrection.Flexible)
				this.PrepareFlexibleDisplacement(matrix, size, height, entityList);
		}

		/// <summary>
		/// Draws a stem from local z = height up to the origin, plus a circle of radius size in the
		/// plane z = height. The circle is built from two three-point arcs, px-py-nx and nx-ny-px.
		/// </summary>
		private void PrepareRigidDisplacement(Matrix44 matrix, double size, double height, IList<IEntity> entities)
		{
			IPoint3D pz = matrix.TransformToGCS(new Point3D(0, 0, height));
			IPoint3D px = matrix.TransformToGCS(new Point3D(size, 0, height));
			IPoint3D py = matrix.TransformToGCS(new Point3D(0, size, height));
			IPoint3D nx = matrix.TransformToGCS(new Point3D(-size, 0, height));
			IPoint3D ny = matrix.TransformToGCS(new Point3D(0, -size, height));

			ILineSegment3D line3D = new LineSegment3D(pz, matrix.Origin);
			IArcSegment3D arc1 = new ArcSegment3D(px, py, nx);
			IArcSegment3D arc2 = new ArcSegment3D(nx, ny, px);

			entities.Add(GraphlorlaNexFactory.CreateLine(line3D));
			entities.Add(GraphlorlaNexFactory.CreateArc(arc1));
			entities.Add(GraphlorlaNexFactory.CreateArc(arc2));
		}

		private void PrepareFlexibleDisplacement(Matrix44 matrix, double size, double height, IList<IEntity> entities)
		{
			// The rigid symbol is drawn first, with the full size, so its circle keeps its radius
			// before size is halved below.
			this.PrepareRigidDisplacement(matrix, size, height, entities);

			// With size 0.2, the box that follows is 0.2 wide (±0.1) and spans local z from 0 down
			// to height.
			size *= 0.5;

			IPoint3D p0 = matrix.TransformToGCS(new Point3D(0, 0, height));

			IPoint3D p11 = matrix.TransformToGCS(new Point3D(size, -size, 0));
			IPoint3D p12 = matrix.TransformToGCS(new Point3D(size, size, 0));
			IPoint3D p13 = matrix.TransformToGCS(new Point3D(-size, size, 0));
			IPoint3D p14 = matrix.TransformToGCS(new Point3D(-size, -size, 0));

			IPoint3D p21 = matrix.TransformToGCS(new Point3D(size, -size, height));
			IPoint3D p22 = matrix.TransformToGCS(new Point3D(size, size, height));
			IPoint3D p23 = matrix.TransformToGCS(new Point3D(-size, size, height));
			IPoint3D p24 = matrix.TransformToGCS(new Point3D(-size, -size, height));

			// This repeats the stem already added by PrepareRigidDisplacement, so the list holds
			// two lines with the same endpoints.
			entities.Add(GraphlorlaNexFactory.CreateLine(p0, matrix.Origin));

			// The box is drawn as twelve edges: four on the z = 0 square, four on the z = height
			// square, and four verticals joining matching corners.
			entities.Add(GraphlorlaNexFactory.CreateLine(p11, p12));
			entities.Add(GraphlorlaNexFactory.CreateLine(p12, p13));
			entities.Add(GraphlorlaNexFactory.CreateLine(p13, p14));
			entities.Add(GraphlorlaNexFactory.CreateLine(p14, p11));

			entities.Add(GraphlorlaNexFactory.CreateLine(p21, p22));
			entities.Add(GraphlorlaNexFactory.CreateLine(p22, p23));
			entities.Add(GraphlorlaNexFactory.CreateLine(p23, p24));
			entities.Add(GraphlorlaNexFactory.CreateLine(p24, p21));

			entities.Add(GraphlorlaNexFactory.CreateLine(p11, p21));
			entities.Add(GraphlorlaNexFactory.CreateLine(p12, p22));
			entities.Add(GraphlorlaNexFactory.CreateLine(p13, p23));
			entities.Add(GraphlorlaNexFactory.CreateLine(p14, p24));
		}

		/// <summary>
		/// Free or any other value adds no rotation symbol.
		/// </summary>
		private void PrepareSupportForRotation(Matrix44 matrix, SupportTypeInDirrection rotation, double size, double height,
			IList<IEntity> entityList)
		{
			if (rotation == SupportTypeInDirrection.Rigid)
				this.PrepareRigidRotation(matrix, size, height, entityList);
			else if (rotation == SupportTypeInDirrection.Flexible)
				this.PrepareFlexibleRotation(matrix, size, height, entityList);
		}

		/// <summary>
		/// Draws a stem to the origin and a square of half-side size in the plane z = height.
		/// </summary>
		private void PrepareRigidRotation(Matrix44 matrix, double size, double height, IList<IEntity> entities)
		{
			IPoint3D p0 = matrix.TransformToGCS(new Point3D(0, 0, height));
			IPoint3D p1 = new Point3D(size, -size, height);
			IPoint3D p2 = new Point3D(size, size, height);
			IPoint3D p3 = new Point3D(-size, size, height);
			IPoint3D p4 = new Point3D(-size, -size, height);

			p1 = matrix.TransformToGCS(p1);
			p2 = matrix.TransformToGCS(p2);
			p3 = matrix.TransformToGCS(p3);
			p4 = matrix.TransformToGCS(p4);

			entities.Add(GraphlorlaNexFactory.CreateLine(p0, matrix.Origin));
			entities.Add(GraphlorlaNexFactory.CreateLine(p1, p2));
			entities.Add(GraphlorlaNexFactory.CreateLine(p2, p3));
			entities.Add(GraphlorlaNexFactory.CreateLine(p3, p4));
			entities.Add(GraphlorlaNexFactory.CreateLine(p4, p1));
		}

		/// <summary>
		/// Draws a stem plus a 3×3 grid over the same square: three lines along local Y at x =
		/// size, 0, -size, and three along local X at y = -size, 0, size.
		/// </summary>
		private void PrepareFlexibleRotation(Matrix44 matrix, double size, double height, IList<IEntity> entities)
		{
			var p0 = matrix.TransformToGCS(new Point3D(0, 0, height));
			IPoint3D p1 = new Point3D(size, -size, height);
			IPoint3D p2 = new Point3D(size, 0, height);
			IPoint3D p3 = new Point3D(size, size, height);
			IPoint3D p4 = new Point3D(0, size, height);
			IPoint3D p5 = new Point3D(-size, size, height);
			IPoint3D p6 = new Point3D(-size, 0, height);
			IPoint3D p7 = new Point3D(-size, -size, height);
			IPoint3D p8 = new Point3D(0, -size, height);

			p1 = matrix.TransformToGCS(p1);
			p2 = matrix.TransformToGCS(p2);
			p3 = matrix.TransformToGCS(p3);
			p4 = matrix.TransformToGCS(p4);
			p5 = matrix.TransformToGCS(p5);
			p6 = matrix.TransformToGCS(p6);
			p7 = matrix.TransformToGCS(p7);
			p8 = matrix.TransformToGCS(p8);

			entities.Add(GraphlorlaNexFactory.CreateLine(p0, matrix.Origin));
			entities.Add(GraphlorlaNexFactory.CreateLine(p1, p3));
			entities.Add(GraphlorlaNexFactory.CreateLine(p8, p4));
			entities.Add(GraphlorlaNexFactory.CreateLine(p7, p5));

			entities.Add(GraphlorlaNexFactory.CreateLine(p7, p1));
			entities.Add(GraphlorlaNexFactory.CreateLine(p6, p2));
			entities.Add(GraphlorlaNexFactory.CreateLine(p5, p3));
		}

		private Matrix44 GetMatrixInX(Matrix44 matrix)
		{
			Matrix44 matrix1 = new Matrix44(matrix);
			// Rotates a quarter turn about the base frame's Y axis, so the symbol drawn along this
			// frame's local Z is oriented for the X components.
			matrix1.Rotate(System.Math.PI / 2, matrix.AxisY);
			return matrix1;
		}

		private Matrix44 GetMatrixInY(Matrix44 matrix)
		{
			Matrix44 matrix1 = new Matrix44(matrix);
			// Rotates a quarter turn the other way about the base X axis, so the symbol is
			// oriented for the Y components.
			matrix1.Rotate(-System.Math.PI / 2, matrix.AxisX);
			return matrix1;
		}

		private Matrix44 GetMatrixInZ(Matrix44 matrix)
		{
			// The Z components use the base frame orientation without rotation.
			return new Matrix44(matrix);
		}
	}
}
