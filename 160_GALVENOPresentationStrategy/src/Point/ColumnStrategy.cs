/*
 * Builds the 3D solids for a column from its placement data: a shaft extruded along the column
 * axis, plus an optional capital and drop panel stacked at the top. BuildDrawElement does the
 * work. It finds the shaft end points and shortens the shaft so the capital and drop panel fit
 * inside the total height. It then extrudes each cross-section outline and adds the capital and
 * drop panel. The capital is a triangle mesh joining the cross-section's bounding rectangle at the
 * shaft top to an offset rectangle. Each solid is added to one DrawEntity and points back to it
 * through EntityData.
 */
namespace GALVENO.PresentationStrategy.Point
{
	using GALVENO.EyeshotAdapter;
	using GALVENO.Geometry3D;
	using GALVENO.GraphlorlaNex;
	using GALVENO.GraphlorlaNex.GraphicEntities;
	using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
	using System;
	using System.Collections.Generic;

	using G3D = GALVENO.Geometry3D;

	/// <summary>
	/// Strategy for column presentation.
	/// </summary>
	internal class ColumnStrategy : PolylineBase, IDrawStrategy
	{
		#region Methods

		/// <summary>
		/// Creates element to draw. Element will be inserted to scene for drawing.
		/// </summary>
		/// <param name="strategyData">Datacontainer for element properties.</param>
		/// <returns></returns>
		public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
		{
			// Returned even on invalid input, so callers get an empty entity rather than null.
			IDrawEntity resultBuildingBlock = new DrawEntity();

			IColumnDrawStrategyData columnStrategyData = strategyData as IColumnDrawStrategyData;
			if (columnStrategyData == null ||
				columnStrategyData.Point == null ||
				columnStrategyData.CrossSection == null)
			{
				return resultBuildingBlock;
			}

			double height = columnStrategyData.Height;

			// A zero height gives an empty entity, because the extrusion axis would have no
			// length.
			if (height.IsZero())
			{
				return resultBuildingBlock;
			}

			// Downward columns flip the sign here and swap the end points below, so that p2 always
			// lies at the +lcsX end. For example, with Point (0,0,0), lcsX (0,0,1) and Height 3,
			// upwards gives p1=(0,0,0) and p2=(0,0,3). Downwards gives p1=(0,0,-3) and p2=(0,0,0).
			if (!columnStrategyData.Upwards)
			{
				height *= -1;
			}

			// The offset adds to Y and Z of the placement point only; X is never shifted.
			Vector3D offsetPoint = new Vector3D(0, columnStrategyData.OffsetY, columnStrategyData.OffsetZ);

			// lcsX is the column axis built from LocalX and LocalY. The shaft, capital and drop
			// panel are all laid out along it.
			Vector3D lcsX = columnStrategyData.LocalX * columnStrategyData.LocalY;
			Vector3D lcsVector = lcsX * height;

			G3D.IPoint3D p1 = G3D.GeomOperation.Add(columnStrategyData.Point, offsetPoint);
			G3D.IPoint3D p2 = G3D.GeomOperation.Add(p1, lcsVector);

			if (!columnStrategyData.Upwards)
			{
				G3D.IPoint3D origin = p1;
				p1 = p2;
				p2 = origin;
			}

			// Pulls the shaft top back by the capital height and then by the drop-panel thickness.
			// The shaft plus these parts then fill the full height: with height 3, capital 0.5 and
			// panel 0.2, the shaft ends at 2.3.
			if (columnStrategyData.CapitalExists)
			{
				G3D.GeomOperation.Move(p2, lcsX * -columnStrategyData.CapitalHeight);
			}

			if (columnStrategyData.DropPanelExists)
			{
				G3D.GeomOperation.Move(p2, lcsX * -columnStrategyData.DropPanelThickness);
			}

			// Shaft axis; it is reused below as the reference for the capital placement.
			G3D.ILineSegment3D ls10 = new G3D.LineSegment3D(p1, p2);

			IList<G3D.IPolyLine3D> crossSection = columnStrategyData.CrossSection;

			// Each outline is extruded on its own, so a multi-part cross-section gives one solid
			// per polyline.
			foreach (G3D.IPolyLine3D polyline in crossSection)
			{
				G3D.IRegion3D region = new G3D.Region3D();
				region.Outline = polyline;

				ISolid extrudedSolid = GetExtrudedCrossSection(ls10, region);

				if (extrudedSolid != null)
				{
					extrudedSolid.Color = columnStrategyData.Color;
					// Only the shaft solids are rotated, by RotationX about a vertical axis
					// through the column base. The capital and drop panel are not rotated.
					extrudedSolid.Rotate(columnStrategyData.RotationX, p1, G3D.GeomOperation.Add(p1, new Vector3D(0.0, 0.0, 1.0)));
					resultBuildingBlock.Entities.Add(extrudedSolid);
					// The back-reference lets a picked solid be traced to the entity holding it.
					extrudedSolid.EntityData = resultBuildingBlock;
				}
			}

			#region capital
			if (columnStrategyData.CapitalExists)
			{
				// The capital's frame sits at the shaft top, so its base starts exactly where the
				// shaft ends.
				IMatrix44 matrix = GetMatrix(ls10, lcsX);
				matrix.Origin = ls10.EndPoint;

				// The capital's lower ring is the bounding rectangle of the whole cross-section,
				// moved into global space at the shaft top.
				G3D.IPolyLine3D plRectCss = GetRectangleCssFromCss(crossSection);
				G3D.GeomOperation.TransformToGCS(matrix, plRectCss);

				IPolyLine3D plYZ = GetCrossSectionYZ(columnStrategyData.CapitalLength, columnStrategyData.CapitalBredth);

				ISolid capitalSolid = PrepareCapital(matrix, plYZ, plRectCss, columnStrategyData.CapitalHeight, columnStrategyData.CapitalOffset);

				if (capitalSolid != null)
				{
					capitalSolid.Color = columnStrategyData.Color;
					resultBuildingBlock.Entities.Add(capitalSolid);
					capitalSolid.EntityData = resultBuildingBlock;
				}
			}
			#endregion

			#region DropPanel
			// p2 still sits below both the capital and the drop panel here. Adding the capital
			// height back puts it at the panel's underside: 2.3 + 0.5 = 2.8 in the example above.
			if (columnStrategyData.DropPanelExists)
			{
				p1 = G3D.GeomOperation.Add(columnStrategyData.Point, offsetPoint);

				if (columnStrategyData.CapitalExists)
				{
					G3D.GeomOperation.Move(p2, lcsX * columnStrategyData.CapitalHeight);
				}

				// The panel runs from p2 + thickness down to p2, which covers 2.8 to 3.0 in the
				// example.
				ls10 = new G3D.LineSegment3D(G3D.GeomOperation.Add(p2, lcsX * columnStrategyData.DropPanelThickness), p2);

				IMatrix44 matrix = GetMatrix(ls10, lcsX);
				matrix.Origin = ls10.EndPoint;

				IPolyLine3D plYZ = GetCrossSectionYZ(columnStrategyData.DropPanelLength, columnStrategyData.DropPanelWidth);

				G3D.IRegion3D region = new G3D.Region3D();
				region.Outline = plYZ;

				ISolid extrudedSolid = GetExtrudedCrossSection(ls10, region);

				if (extrudedSolid != null)
				{
					extrudedSolid.Color = columnStrategyData.Color;
					resultBuildingBlock.Entities.Add(extrudedSolid);
					extrudedSolid.EntityData = resultBuildingBlock;
				}
			}
			#endregion

			return resultBuildingBlock;
		}

		/// <summary>
		/// Gets rectangle around CrossSection.
		/// </summary>
		/// <param name="crossSection"></param>
		/// <returns></returns>
		private IPolyLine3D GetRectangleCssFromCss(IList<G3D.IPolyLine3D> crossSection)
		{
			// Taking Min and Max of both bounding points makes the result independent of which
			// point holds the smaller coordinate.
			G3D.IPoint3D pMin = new G3D.Point3D();
			G3D.IPoint3D pMax = new G3D.Point3D();
			G3D.GeomOperation.GetBoundingPoints(crossSection, ref pMin, ref pMax);

			double minY = Math.Min(pMin.Y, pMax.Y);
			double maxY = Math.Max(pMin.Y, pMax.Y);
			double minZ = Math.Min(pMin.Z, pMax.Z);
			double maxZ = Math.Max(pMin.Z, pMax.Z);

			// Cross-section Y and Z become the rectangle's first two coordinates, with 0 as the
			// third. For bounds Y ±0.2 and Z ±0.3 the corners are (0.2,-0.3), (0.2,0.3),
			// (-0.2,0.3) and (-0.2,-0.3).
			G3D.IPoint3D p1 = new G3D.Point3D(maxY, minZ, 0);
			G3D.IPoint3D p2 = new G3D.Point3D(maxY, maxZ, 0);
			G3D.IPoint3D p3 = new G3D.Point3D(minY, maxZ, 0);
			G3D.IPoint3D p4 = new G3D.Point3D(minY, minZ, 0);

			G3D.PolyLine3D ret = new G3D.PolyLine3D();
			ret.Add(new LineSegment3D(p1, p2));
			ret.Add(new LineSegment3D(p2, p3));
			ret.Add(new LineSegment3D(p3, p4));
			ret.Add(new LineSegment3D(p4, p1));
			return ret;
		}

		/// <summary>
		/// Gets rectangle in YZ plane.
		/// </summary>
		/// <param name="width">Y dimension.</param>
		/// <param name="height">Z dimension.</param>
		/// <returns></returns>
		private G3D.IPolyLine3D GetCrossSectionYZ(double width, double height)
		{
			// Halved so that the rectangle is centred on the origin. For example, width 1.2 and
			// height 0.8 give Y ±0.6 and Z ±0.4 at X = 0.
			width *= 0.5;
			height *= 0.5;

			// The corners follow the same order as in GetRectangleCssFromCss, (+,-), (+,+), (-,+),
			// (-,-). Segment i of one rectangle therefore faces segment i of the other when side
			// faces are triangulated.
			G3D.IPoint3D p1 = new G3D.Point3D(0, width, -height);
			G3D.IPoint3D p2 = new G3D.Point3D(0, width, height);
			G3D.IPoint3D p3 = new G3D.Point3D(0, -width, height);
			G3D.IPoint3D p4 = new G3D.Point3D(0, -width, -height);

			G3D.PolyLine3D ret = new G3D.PolyLine3D();
			ret.Add(new LineSegment3D(p1, p2));
			ret.Add(new LineSegment3D(p2, p3));
			ret.Add(new LineSegment3D(p3, p4));
			ret.Add(new LineSegment3D(p4, p1));
			return ret;
		}

		/// <summary>
		/// Returns null when the offset outline cannot be produced. Otherwise the mesh joins
		/// crossSectionRect to the offset outline.
		/// </summary>
		private ISolid PrepareCapital(G3D.IMatrix44 matrix, G3D.IPolyLine3D polyline, G3D.IPolyLine3D crossSectionRect, double height, double offset)
		{
			G3D.IPolyLine3D polyline0 = null;
			G3D.IPolyLine3D polyline1 = null;

			if (!PrepareOuterline(matrix, polyline, height, offset, out polyline0, out polyline1))
			{
				return null;
			}

			PointList vertices = new PointList();
			IList<IIndexTriangle> triangles = new List<IIndexTriangle>();

			// This only gives triangles when both polylines have the same segment count; four in
			// the normal case.
			PrepareTrianglesFromParallelPolylines(crossSectionRect, polyline1, ref vertices, ref triangles);

			return GraphlorlaNexFactory.SolidFromTriangles(vertices, triangles, false);
		}

		private bool PrepareOuterline(G3D.IMatrix44 matrix, G3D.IPolyLine3D polyline, double height, double offset,
			out G3D.IPolyLine3D newPolyline, out G3D.IPolyLine3D offsetLine)
		{
			// linearize
			newPolyline = G3D.GeomOperation.GetLinearSegments(polyline, 0.1);

			// Maps the YZ rectangle into a local frame built from the Y and Z axes, then into
			// global space at the capital frame.
			G3D.GeomOperation.TransformToLCS(new G3D.Matrix44(new G3D.Vector3D(0, 1, 0), new G3D.Vector3D(0, 0, 1)), newPolyline);
			G3D.GeomOperation.TransformToGCS(matrix, newPolyline);

			// offset
			offsetLine = null;
			IList<G3D.IPolyLine3D> offsetLines = null;

			// Offsets the outline by offset and height; false or an empty result makes the whole
			// capital be skipped.
			if (!G3D.GeomOperation.GetOffset(newPolyline, ref offsetLines, offset, height, true, true))
			{
				return false;
			}

			if (offsetLines == null || offsetLines.Count == 0)
			{
				return false;
			}

			offsetLine = offsetLines[0];
			return true;
		}

		/// <summary>
		/// First registers every vertex of both polylines, then adds side faces between matching
		/// segments, then cap faces for each polyline. Indices are looked up from the shared vertex
		/// list, so the vertex step must come first.
		/// </summary>
		private void PrepareTrianglesFromParallelPolylines(G3D.IPolyLine3D polyline1, G3D.IPolyLine3D polyline2, ref PointList vertices,
			ref IList<IIndexTriangle> triangles)
		{
			// 1
			if (polyline1.Count != polyline2.Count)
			{
				return;
			}

			// 2
			PrepareVertices(polyline1, vertices);
			PrepareVertices(polyline2, vertices);

			// 3
			PrepareTriangles(polyline1, polyline2, vertices, triangles);
			PrepareTriangles(polyline1, vertices, triangles);
			PrepareTriangles(polyline2, vertices, triangles);
		}

		private void PrepareVertices(G3D.IPolyLine3D polyline, PointList vertices)
		{
			IList<G3D.IPoint3D> points = new List<G3D.IPoint3D>();
			// Points go through AddUnique, so a corner shared by two segments gets a single vertex
			// index.
			G3D.GeomOperation.ConvertPolylineToPointList(polyline, points, false, 15);

			foreach (G3D.IPoint3D item in points)
			{
				vertices.AddUnique(item);
			}
		}

		private void PrepareTriangles(G3D.IPolyLine3D polyline, PointList vertices, IList<IIndexTriangle> triangles)
		{
			// Only four-segment polylines whose segments 0 and 2 are line segments get cap
			// triangles; anything else adds nothing.
			if (polyline.Count != 4)
			{
				return;
			}

			G3D.ILineSegment3D ls0 = polyline[0] as G3D.ILineSegment3D;
			G3D.ILineSegment3D ls2 = polyline[2] as G3D.ILineSegment3D;

			if (ls0 == null || ls2 == null)
			{
				return;
			}

			int index0 = vertices.GetIndex(ls0.StartPoint);
			int index1 = vertices.GetIndex(ls0.EndPoint);
			int index2 = vertices.GetIndex(ls2.StartPoint);
			int index3 = vertices.GetIndex(ls2.StartPoint);
			int index4 = vertices.GetIndex(ls2.EndPoint);
			int index5 = vertices.GetIndex(ls0.StartPoint);

			// A point missing from the vertex list gives a negative index, and no triangle is
			// added.
			if (index0 < 0 || index1 < 0 || index2 < 0)
			{
				return;
			}

			if (index3 < 0 || index4 < 0 || index5 < 0)
			{
				return;
			}

			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(index0, index1, index2));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(index3, index4, index5));
		}

		private void PrepareTriangles(G3D.IPolyLine3D polyline1, G3D.IPolyLine3D polyline2, PointList vertices, IList<IIndexTriangle> triangles)
		{
			if (polyline1.Count != polyline2.Count)
			{
				return;
			}

			// Each segment pair forms a quad split into two triangles: (a.start, a.end, b.start)
			// and (b.start, b.end, a.end).
			for (int i = 0; i < polyline1.Count; i++)
			{
				G3D.ILineSegment3D ls0 = polyline1[i] as G3D.ILineSegment3D;
				G3D.ILineSegment3D ls2 = polyline2[i] as G3D.ILineSegment3D;

				if (ls0 == null || ls2 == null)
				{
					// A non-line segment or a missing vertex ends the loop. Triangles already
					// added for earlier segments are kept.
					return;
				}

				int index0 = vertices.GetIndex(ls0.StartPoint);
				int index1 = vertices.GetIndex(ls0.EndPoint);
				int index2 = vertices.GetIndex(ls2.StartPoint);
				int index3 = vertices.GetIndex(ls2.StartPoint);
				int index4 = vertices.GetIndex(ls2.EndPoint);
				int index5 = vertices.GetIndex(ls0.EndPoint);

				if (index0 < 0 || index1 < 0 || index2 < 0)
				{
					return;
				}

				if (index3 < 0 || index4 < 0 || index5 < 0)
				{
					return;
				}

				triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(index0, index1, index2));
				triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(index3, index4, index5));
			}
		}

		#endregion
	}
}
