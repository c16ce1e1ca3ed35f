/*
 * Builds welds, work planes, concrete blocks and dissipative zones for the connection project,
 * numbering each kind from its own counter and registering it in CbdProject. For an adapted weld,
 * the section line is the Line0–Line1 segment, and the weld line comes from one of three sources:
 * a projection onto the plate surface, a plate outline edge collinear with the existing section
 * line, or that segment moved by the offset between the existing weld and section start points.
 * Welds built through a caller-supplied handle get a size, derived when zero, and a material,
 * chosen by name or as the weaker of the two parts' steels. Each weld is then added to the project
 * and to the weld lists of both parts it joins.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Properties;
using System;
using LineSegment3D = GALVENO.Geometry3D.LineSegment3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Model
{
	public partial class ConnectionFactory : IConnectionFactory
	{
		/// <inheritdoc cref="IConnectionFactory.CreateAdaptedWeld"/>
		public IWeld CreateAdaptedWeld(IScriptExecutionContext context, WeldUpdateParam newWeldParam)
		{
			// The pre-increment gives the first weld index 1, and CreateWeldFromFactory shares
			// this counter, so weld indices are distinct across both methods.
			int index = ++weldCounter;
			IWeld weld = ElementFactory.CreateAdaptedWeld(index, newWeldParam);

			LineSegment3D lineSegment = new LineSegment3D(newWeldParam.Line0.ToVector3D(), newWeldParam.Line1.ToVector3D());
			PolyLine3D polyLine = new PolyLine3D();
			polyLine.Add(lineSegment);

			LineSegment3D weldLine = null;
			Point3D weldPoint0 = newWeldParam.WeldLine0.WeldGeometry.WeldLine.Segments[0].StartPoint.ToMediaPoint();
			// Intersects the existing section line with the plane through the existing weld start,
			// normal to the weld tangent; this point is used only by the fallback offset below.
			Point3D sectionPoint0 = new Plane3D(weldPoint0, newWeldParam.WeldLine0.WeldGeometry.WeldLine.Segments[0].GetTangent()).SurfacePointAt((ILineSegment3D)newWeldParam.WeldLine0.WeldGeometry.SectionLine.Segments[0]);

			var plate = newWeldParam.WeldLine0.Plates[0] as IPlate;
			if (plate != null && newWeldParam.WeldLine0.WeldLinePlacemet == WeldLinePlacemet.WeldLine)
			{
				Vector3D normal = plate.CoordinateSystem.AxisZ.ToMediaVector();
				// Projects both new endpoints onto the plate along the plate's local Z axis.
				Point3D p01 = plate.Geometry.SurfacePointAt(newWeldParam.Line0, normal);
				Point3D p02 = plate.Geometry.SurfacePointAt(newWeldParam.Line1, normal);
				weldLine = new LineSegment3D(p01.ToVector3D(), p02.ToVector3D());
			}
			else
			{
				bool isFound = false;

				Point3D p00 = newWeldParam.WeldLine0.WeldGeometry.SectionLine.Segments[0].StartPoint.ToMediaPoint();
				Point3D p01 = newWeldParam.WeldLine0.WeldGeometry.SectionLine.Segments[0].EndPoint.ToMediaPoint();

				// Outline edges parallel to this direction, within 1e-05, are candidates for the
				// weld line.
				Vector3D w0 = p01 - p00;
				if (plate != null)
				foreach (ISegment3D sg3 in plate.Region.Outline.Segments)
				{
					if (sg3 is ILineSegment3D lineSegment3)
					{
						GALVENO.Geometry3D.Vector3D l3 = lineSegment3.EndPoint - lineSegment3.StartPoint;
						if (w0.ToGeometryVector().IsParallelTo(l3, 1e-05))
						{
							Point3D l3_0 = lineSegment3.StartPoint.ToMediaPoint();
							Point3D l3_1 = lineSegment3.EndPoint.ToMediaPoint();

							StraightLine l0 = new StraightLine(ref p00, ref p01);
							// Requires the edge start point to lie within 1e-06 of the line
							// through p00 and p01, which makes the edge collinear with the
							// existing section line.
							if (VectorUtils.IsZero(l0.GetDistanceToPoint(ref l3_0), 1e-06))// lies in line
							{						
								// Planes through Line0 and Line1, normal to the new segment, cut
								// the edge's line at the two candidate weld endpoints.
								Plane3D surface3d00 = new Plane3D();
								surface3d00.SetOrigin(newWeldParam.Line0);
								surface3d00.SetNormal(lineSegment.GetDirection());
								Point3D surfacePoint_3d00 = surface3d00.SurfacePointAt(lineSegment3);

								Plane3D surface3d01 = new Plane3D();
								surface3d01.SetOrigin(newWeldParam.Line1);
								surface3d01.SetNormal(lineSegment.GetDirection());
								Point3D surfacePoint3d01 = surface3d01.SurfacePointAt(lineSegment3);

								// An empty point means that plane produced no intersection, so
								// this edge is skipped.
								if ((!surfacePoint_3d00.IsEmpty()) && (!surfacePoint3d01.IsEmpty()))
								{
									double paramP2_00 = 0.0;
									double paramP2_01 = 0.0;
									paramP2_00 = StraightLine.GetParamOnLine(ref l3_0, ref l3_1, ref surfacePoint_3d00);
									paramP2_01 = StraightLine.GetParamOnLine(ref l3_0, ref l3_1, ref surfacePoint3d01);
									// Only one endpoint has to fall on the edge: parameters 1.2
									// and 0.5 pass, while 1.2 and 1.5 reject the edge.
									if (IsBetweenWithTolerance(0.0, 1.0, paramP2_00, 0.000001) || IsBetweenWithTolerance(0.0, 1.0, paramP2_01, 0.000001))
									{
										Vector3D vla = lineSegment.GetDirection();
										Vector3D vb = surfacePoint3d01 - surfacePoint_3d00;
										vb.Normalize();

										// A non-negative dot product between the segment direction and the
										// fitted edge keeps the start point on the Line0 plane;
										// otherwise the endpoints are swapped.
										if (Vector3D.DotProduct(vla, vb) >= 0.0)
										{
											weldLine = new LineSegment3D(surfacePoint_3d00.ToVector3D(), surfacePoint3d01.ToVector3D());
										}
										else
										{
											weldLine = new LineSegment3D(surfacePoint3d01.ToVector3D(), surfacePoint_3d00.ToVector3D());
										}

										isFound = true;
										// The first edge that qualifies wins, and later outline
										// segments are not examined.
										break;
									}
								}
							}
						}
					}
				}
				
				// The fallback copies the new segment and moves it by the offset from the existing
				// weld start to sectionPoint0.
				if (isFound == false)
				{
					Vector3D vector1 = sectionPoint0 - weldPoint0;
					weldLine = lineSegment.Copy();

					weldLine.MoveVector(vector1);
				}
			}
			
			PolyLine3D weldPolyline = new PolyLine3D();
			weldPolyline.Add(weldLine);

			WeldGeometry geometry = new WeldGeometry() 
			{
				WeldLine = weldPolyline, 
				SectionLine = polyLine, 
				Type = newWeldParam.WeldType
			};

			weld.WeldGeometry = geometry;

			CbdProject.Welds.Add(index, weld);
			weld.Plates[0].Welds.Add(weld);
			weld.Plates[1].Welds.Add(weld);

			return weld;
		}

		/// <summary>
		/// Accepts the bounds in either order, so min 1, max 0 and value 0.5 pass the second test.
		/// </summary>
		private bool IsBetweenWithTolerance(double min, double max, double value, double tolerance = 0d)
		{
			if (VectorUtils.IsLessOrEqual(min, value, tolerance) && VectorUtils.IsLessOrEqual(value, max, tolerance))
			{
				return true;
			}

			return VectorUtils.IsLessOrEqual(max, value, tolerance) && VectorUtils.IsLessOrEqual(value, min, tolerance);
		}

		/// <inheritdoc cref="IConnectionFactory.CreateWorkPlane"/>
		public IWorkPlane CreateWorkPlane(IScriptExecutionContext context)
		{
			// The work plane's local and external ids both take the counter value.
			int index = ++workPlaneCounter;

			WorkPlane workPlane = new WorkPlane();
			workPlane.LocalId = index;
			workPlane.ExternalId = index;
			workPlane.FillDefaults(context.ModelDefaults);

			CbdProject.AddWorkPlane(index, workPlane);
			return workPlane;
		}

		/// <inheritdoc cref="IConnectionFactory.CreateConcreteBlock"/>
		public IConcreteBlock CreateConcreteBlock(IScriptExecutionContext context)
		{
			int index = ++concreteBlockCounter;

			IConcreteBlock concreteBlock = ElementFactory.CreateConcreteBlock(index, context.ModelDefaults);
			CbdProject.AddConcreteBlock(index, concreteBlock);

			return concreteBlock;
		}

		public IDissipativeZone CreateDissipativeZone(IScriptExecutionContext context)
		{
			int index = ++dissipativeZoneCounter;
			var dissi = new DissipativeZone() { ExternalId = index };
			CbdProject.AddDissipativeZone(index, dissi);
			return dissi;
		}

		/// <summary>
		/// createWeldHandle builds the concrete weld from the new index and the two parts; this
		/// method then applies size, type, material and registration.
		/// </summary>
		private IWeld CreateWeldFromFactory(IScriptExecutionContext context, IWeldable weldable0, IWeldable weldable2, IWeldDataParam newWeldParam,
			Func<int, IWeldable, IWeldable, Weld> createWeldHandle)
		{
			int index = ++weldCounter;

			double weldSize = newWeldParam.Size;
			// A size within 1e-09 of zero is derived from both parts' thicknesses, and
			// FilletPenetration halves the result: 8 becomes 4.
			if (VectorUtils.IsZero(weldSize, 1e-09))
			{
				weldSize = GetWeldLength(newWeldParam, weldable0.GetThickness(), weldable2.GetThickness());
				if (newWeldParam.WeldTypeCode == WeldTypeCode.FilletPenetration)
				{
					weldSize *= 0.5;
				}
			}

			IMaterial weldMaterial = null;
			// A named material must exist in the context or the call throws; without a name, both
			// parts must be steel.
			if (!string.IsNullOrEmpty(newWeldParam.MaterialName))
			{
				weldMaterial = context.GetMaterialByName(newWeldParam.MaterialName);
				if (weldMaterial == null)
				{
					throw new IomException(Resources.WeldMaterialNotFound);
				}
			}
			else
			{
				IMatSteel m1 = weldable0.GetMaterial() as IMatSteel;
				IMatSteel m2 = weldable2.GetMaterial() as IMatSteel;
				if ((m1 == null) || (m2 == null))
				{
					throw new IomException(Resources.WeldMaterialNotSteel);
				}
				// Keeps the steel with the lower ultimate strength, for example 360 over 510; when
				// the two are equal, m2 is used.
				weldMaterial = m2.UltimateStrength > m1.UltimateStrength ? m1 : m2;
			}

			// If either material check above throws, the counter has already advanced, so that
			// index goes unused.
			Weld weld = createWeldHandle(index, weldable0, weldable2);

			weld.LocalId = index;
			weld.Size = weldSize;
			weld.WeldType = newWeldParam.WeldTypeCode;
			weld.Material = weldMaterial;
			weld.Sizes = newWeldParam;

			weld.FillDefaults(context.ModelDefaults);

			CbdProject.Welds.Add(index, weld);
			weldable0.Welds.Add(weld);
			weldable2.Welds.Add(weld);

			return weld;
		}
	}
}
