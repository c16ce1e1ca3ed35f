/*
 * Builds a connected beam's plate, weld and bounding-box model from a cross-section center line.
 * CalculateConnectionGeometry first yields the offset transformation, psi and the web flag. When
 * the beam sits at the centroid or shear center, center-line segments are then mirrored or
 * reversed in place, and RESTRAIL_NEG/POS labels may be swapped. The plates from Plates.GetPlates
 * feed either the uncoiled or the coiled chamfer helper, then the circumscribed box, then one weld
 * per center-line link, and ClearConnectivityModelConverter runs last.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace SyneLin.Connections.Commands
{
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// Mutates the center line's segment geometry, types and link positions, and sets the
		/// beam's UncoiledSegments (uncoiled case only), CircumscribedBox and Welds.
		/// </summary>
		public static void CreateSegmentFromCss(IScriptExecutionContext context, ICssCenterLine centerLine, IBeamProperties beamProperties, ICrossSection css, bool isUncoiled, bool isSupported, IConnectedBeam beam, IMaterial material)
		{
			double calculationLength = beamProperties.CalculationLength;
			Matrix44 offsetTransformation2;
			bool psi;
			bool moveIntoWeb;
			CalculateConnectionGeometry(context, beamProperties, isSupported, beam, calculationLength, out offsetTransformation2, out psi, out moveIntoWeb);
			// Plates keyed by center-line segment; a link whose master or slave segment has no
			// entry gets no weld, and an empty dictionary makes the box fall back to the section's
			// bounding box.
			Dictionary<ICssCenterLineSegment, Plates> dictionary = Plates.GetPlates(centerLine.SegmentList.ToList<ICssCenterLineSegment>());
			// Ends true when the geometry was mirrored with 'z', or, with just one position option
			// set, when the centroid option is set and IsCentroidPositionSymmetrical returns true
			// for Axis.Y; it drives the RESTRAIL label swap.
			bool flag = false;
			if (beamProperties.UseCentroidAsBeamPosition || beamProperties.UseShearCenterAsBeamPosition)
			{
				// Query-property sections skip all repositioning, leaving flag false.
				if (!css.IsQueryProperty())
				{
					if (IsTubularSection(css))
					{
						Matrix matrix = default(Matrix);
						if (beamProperties.UseCentroidAsBeamPosition)
						{
							matrix = matrix.Mirror('z');
							flag = true;
						}
						if (beamProperties.UseShearCenterAsBeamPosition)
						{
							matrix = matrix.Mirror('y');
						}
						// Every segment is moved by the combined mirror matrix in place before the
						// orientation check.
						foreach (ICssCenterLineSegment css2 in centerLine.SegmentList.ToList<ICssCenterLineSegment>())
						{
							css2.Geometry = css2.Geometry.Move(ref matrix);
						}
						// The first straight segment decides orientation: when its first
						// sub-segment is a line whose end differs from the polyline start, the
						// vector is non-zero and every segment is reversed.
						ICssCenterLineSegment cssCenterLineSegment = centerLine.SegmentList.ToList<ICssCenterLineSegment>().FirstOrDefault(IsStraight);
						if (cssCenterLineSegment != null)
						{
							LineSegment2D lineSegment2D = cssCenterLineSegment.Geometry.Segments[0] as LineSegment2D;
							if (lineSegment2D != null)
							{
								Vector vector = -((Point)lineSegment2D.EndPoint - (Point)cssCenterLineSegment.Geometry.StartPoint);
								if (vector.Length > 0.0)
								{
									foreach (ICssCenterLineSegment css3 in centerLine.SegmentList.ToList<ICssCenterLineSegment>())
									{
										IPolyLine2D poly = css3.Geometry;
										GALVENO.Geometry2D.GeomOperation.Reverse(ref poly);
										css3.Geometry = poly;
									}
								}
							}
						}
					}
					else
					{
						// With both options set, the section is mirrored only about axes it is not
						// symmetric to ('z' when there is no Y symmetry, 'y' when there is no Z
						// symmetry).
						if (beamProperties.UseCentroidAsBeamPosition && beamProperties.UseShearCenterAsBeamPosition)
						{
							Matrix matrix2 = default(Matrix);
							if (!HasSymmetryAxis(css, Axis.Y))
							{
								matrix2 = matrix2.Mirror('z');
								flag = true;
							}
							bool flag2 = false;
							if (!HasSymmetryAxis(css, Axis.Z))
							{
								matrix2 = matrix2.Mirror('y');
								flag2 = true;
							}
							// Segments are moved only when both mirrors apply; the one-mirror
							// cases are handed to IsCentroidPositionSymmetrical instead.
							if (flag & flag2)
							{
								foreach (ICssCenterLineSegment segment in centerLine.SegmentList.ToList<ICssCenterLineSegment>())
								{
									IPolyLine2D poly2 = segment.Geometry.Move(ref matrix2);
									bool flag3 = CheckDirection(poly2);
									if ((flag2 && flag3) || (flag && !flag3))
									{
										GALVENO.Geometry2D.GeomOperation.Reverse(ref poly2);
										// Reversing a segment turns its parameter t into 1 - t, so
										// links are flipped to stay at the same physical point: a
										// MasterPosition of 0.25 becomes 0.75.
										foreach (ICssCenterLineLink css4 in centerLine.LinkList.Where(link => link.Master == segment))
										{
											css4.MasterPosition = 1.0 - css4.MasterPosition;
										}
										foreach (ICssCenterLineLink css5 in centerLine.LinkList.Where(link => link.Slave == segment))
										{
											css5.SlavePosition = 1.0 - css5.SlavePosition;
										}
									}
									segment.Geometry = poly2;
								}
							}
							else if (flag)
							{
								IsCentroidPositionSymmetrical(centerLine, css, Axis.Y);
							}
							else if (flag2)
							{
								IsCentroidPositionSymmetrical(centerLine, css, Axis.Z);
							}
						}
						else
						{
							// IsCentroidPositionSymmetrical is always evaluated first, checking Y
							// for the centroid option and Z for the shear center; the result
							// counts only with the centroid option.
							flag = (IsCentroidPositionSymmetrical(centerLine, css, beamProperties.UseCentroidAsBeamPosition ? Axis.Y : Axis.Z) && beamProperties.UseCentroidAsBeamPosition);
						}
					}
				}
			}
			// A 'z' mirror swaps the NEG and POS restrail sides; other segment types keep their
			// type.
			if (flag)
			{
				foreach (ICssCenterLineSegment cssCenterLineSegment2 in centerLine.SegmentList.ToList<ICssCenterLineSegment>())
				{
					if (cssCenterLineSegment2.SegmentType == CenterLineSegmentType.RESTRAIL_NEG)
					{
						cssCenterLineSegment2.SegmentType = CenterLineSegmentType.RESTRAIL_POS;
					}
					else if (cssCenterLineSegment2.SegmentType == CenterLineSegmentType.RESTRAIL_POS)
					{
						cssCenterLineSegment2.SegmentType = CenterLineSegmentType.RESTRAIL_NEG;
					}
				}
			}
			// Both chamfer helpers get the same inputs; the uncoiled one also fills a fresh list
			// that then replaces beam.UncoiledSegments.
			if (isUncoiled)
			{
				List<IUncoiledSegment> list = new List<IUncoiledSegment>();
				CreateSegmentFromCssChamferCoilX(context, centerLine, beamProperties, css, beam, material, offsetTransformation2, calculationLength, psi, moveIntoWeb, dictionary, list, 1.0, 1.0);
				beam.UncoiledSegments = list;
			}
			else
			{
				CreateSegmentFromCssChamferCoil(context, centerLine, beamProperties, css, beam, material, offsetTransformation2, calculationLength, psi, moveIntoWeb, dictionary, 1.0, 1.0);
			}
			// The box spans the beam from 0 to calculationLength and is built from the plates.
			CircumscribedBox circumscribedBox = CircumscribedBox.Create(beam, 0.0, calculationLength, dictionary, null);
			beam.CircumscribedBox = circumscribedBox;
			if (css != null)
			{
				// With no plates the box gets the section's bounding rectangle. For Left -50, Top
				// -100, Right 50, Bottom 100, corners (0,-50,-100) and (0,50,-100) are added, then
				// Top.Origin.Z becomes -100, Bottom.Origin.Z 100, Left.Origin.Y -50 and
				// Right.Origin.Y 50.
				if (!dictionary.Any<KeyValuePair<ICssCenterLineSegment, Plates>>())
				{
					Rect rect = css.GetBBox();
					Point point = rect.TopLeft;
					System.Windows.Media.Media3D.Point3D corner = new System.Windows.Media.Media3D.Point3D(0.0, point.X, point.Y);
					circumscribedBox.AddPoint(ref corner);
					Point topRight = rect.TopRight;
					corner.Y = topRight.X;
					corner.Z = topRight.Y;
					circumscribedBox.AddPoint(ref corner);
					System.Windows.Media.Media3D.Point3D topOrigin = circumscribedBox.Top.Origin;
					topOrigin.Z = rect.Top;
					circumscribedBox.Top.Origin = topOrigin;
					System.Windows.Media.Media3D.Point3D bottomOrigin = circumscribedBox.Bottom.Origin;
					bottomOrigin.Z = rect.Bottom;
					circumscribedBox.Bottom.Origin = bottomOrigin;
					System.Windows.Media.Media3D.Point3D leftOrigin = circumscribedBox.Left.Origin;
					leftOrigin.Y = rect.Left;
					circumscribedBox.Left.Origin = leftOrigin;
					System.Windows.Media.Media3D.Point3D rightOrigin = circumscribedBox.Right.Origin;
					rightOrigin.Y = rect.Right;
					circumscribedBox.Right.Origin = rightOrigin;
				}
			}
			foreach (ICssCenterLineLink css6 in centerLine.LinkList)
			{
				IPlate masterPlate = null;
				IPlate slavePlate = null;
				Plates plates = null;
				Plates plates2 = null;
				double distance = 0.0;
				double distance2 = 0.0;
				ICssCenterLineSegment cssCenterLineSegment3 = null;
				ICssCenterLineSegment cssCenterLineSegment4 = null;
				// A slave position at an end (0 within 1e-9 or 1 within 1e-10) keeps the link's
				// roles. An interior slave position, say 0.5 on a web, makes the slave segment the
				// weld master, so the weld master is the segment joined mid-length.
				if (css6.SlavePosition.IsZero(1E-09) || css6.SlavePosition.IsEqual(1.0, 1E-10))
				{
					cssCenterLineSegment3 = css6.Master;
					cssCenterLineSegment4 = css6.Slave;
					if (!dictionary.TryGetValue(cssCenterLineSegment3, out plates) || !dictionary.TryGetValue(cssCenterLineSegment4, out plates2))
					{
						continue;
					}
					masterPlate = CreatePlate(css6.Master, plates, css6.MasterPosition);
					slavePlate = CreatePlate(css6.Slave, plates2, css6.SlavePosition);
					distance = css6.MasterPosition;
					distance2 = css6.SlavePosition;
				}
				else
				{
					cssCenterLineSegment3 = css6.Slave;
					cssCenterLineSegment4 = css6.Master;
					if (!dictionary.TryGetValue(cssCenterLineSegment3, out plates) || !dictionary.TryGetValue(cssCenterLineSegment4, out plates2))
					{
						continue;
					}
					masterPlate = CreatePlate(cssCenterLineSegment3, plates, css6.SlavePosition);
					slavePlate = CreatePlate(cssCenterLineSegment4, plates2, css6.MasterPosition);
					distance = css6.SlavePosition;
					distance2 = css6.MasterPosition;
				}
				// The weld is created first and receives its geometry and length mode below.
				IWeld weld = beam.Welds.Create(masterPlate, slavePlate);
				Point masterStart = (Point)cssCenterLineSegment3.Geometry.StartPoint;
				// The link position is passed as the distance along the segment's first
				// sub-segment only, measured from the polyline start.
				Point masterPoint = cssCenterLineSegment3.Geometry.Segments[0].GetPointOnSegment(ref masterStart, distance);
				masterPoint.X *= 1.0;
				masterPoint.Y *= 1.0;
				// Both cut lines run parallel to the first beam segment and as long as it.
				Vector3D beamDirection = GALVENO.Geometry3D.GeomOperation.Subtract(beam.Segments[0].EndPoint, beam.Segments[0].StartPoint);
				// Each cut line starts at the beam start's local x, with the section point as
				// local y and z, then is mapped back to global coordinates.
				IPoint3D localStart = offsetTransformation2.TransformToLCS(beam.Segments[0].StartPoint);
				IPoint3D masterBegin = new Point3D(localStart.X, masterPoint.X, masterPoint.Y);
				masterBegin = offsetTransformation2.TransformToGCS(masterBegin);
				IPoint3D masterEnd = GALVENO.Geometry3D.GeomOperation.Add(masterBegin, beamDirection);
				PolyLine3D polyLine3D = new PolyLine3D();
				polyLine3D.Add(new LineSegment3D(masterBegin, masterEnd));
				Point slaveStart = (Point)cssCenterLineSegment4.Geometry.StartPoint;
				Point slavePoint = cssCenterLineSegment4.Geometry.Segments[0].GetPointOnSegment(ref slaveStart, distance2);
				slavePoint.X *= 1.0;
				slavePoint.Y *= 1.0;
				IPoint3D slaveBegin = new Point3D(localStart.X, slavePoint.X, slavePoint.Y);
				slaveBegin = offsetTransformation2.TransformToGCS(slaveBegin);
				IPoint3D slaveEnd = GALVENO.Geometry3D.GeomOperation.Add(slaveBegin, beamDirection);
				PolyLine3D polyLine3D2 = new PolyLine3D();
				polyLine3D2.Add(new LineSegment3D(slaveBegin, slaveEnd));
				WeldGeometry weldGeometry = new WeldGeometry
				{
					CutLineMaster = polyLine3D,
					CutLineSlave = polyLine3D2
				};
				// When master and slave points coincide within 1e-6, the weld is not applied by
				// specifying length; any gap between them switches that mode on.
				Vector source = slavePoint - masterPoint;
				if (source.Length.IsZero(1E-06))
				{
					weld.AppliedBySpecifyingLength = false;
				}
				else
				{
					weld.AppliedBySpecifyingLength = true;
				}
				weld.Geometry = weldGeometry;
			}
			// Runs after all welds exist, as the last step.
			ClearConnectivityModelConverter(beam);
		}
	}
}
