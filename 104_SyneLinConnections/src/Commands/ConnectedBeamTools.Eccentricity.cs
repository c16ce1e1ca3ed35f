/*
 * Computes a beam's eccentricity vector, optionally aligning one of its plates to a plate of
 * another beam by rotating the member and offsetting along the plate normal, then adding a
 * local-coordinate offset. IsPlateFacingOut decides, per cross-section type, whether a plate
 * normal is flipped, and SetEccentricity uses this for its signs. CalculateConnectionGeometry
 * builds a centre-line segment from the model offset, the relative eccentricity and the view axis.
 * It then stores the connection point, centre line and view coordinate system on the beam.
 */
namespace SyneLin.Connections.Commands
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Media.Media3D;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using SyneLin.Connections.Data;
	using SyneLin.Connections.Model;
	using Point3D = System.Windows.Media.Media3D.Point3D;
	using Vector3D = System.Windows.Media.Media3D.Vector3D;

	/// <summary>
	/// Class ConnectedBeamTools
	/// </summary>
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// Sets the eccentricity.
		/// </summary>
		/// <param name="member">The member.</param>
		/// <param name="allBeams">All beams.</param>
		public static void SetEccentricity(IConnectedBeam member, IDictionary<int, IConnectedBeam> allBeams)
		{
			var prp = member.CrossSectionRotationProperties as ICreateSegmentParam;
			// Starts from the stored cross-section eccentricity; a successful alignment below
			// replaces it.
			Vector3D eccCssLs = new Vector3D();
			eccCssLs.Set(prp.EccentricityCssX, prp.EccentricityCssY, prp.EccentricityCssZ);

			// Alignment needs both plate indices in range for their beams and the referenced
			// member present in allBeams; otherwise the stored cross-section eccentricity is kept.
			if (prp.AlignmentType != AlignmentType.NoAlignment && prp.PlateIndex >= 0 && prp.PlateIndex < member.SizeOfPlates()
				&& allBeams.TryGetValue(prp.MemberIndex, out var beam)
				&& prp.PlatesIndex >= 0 && prp.PlatesIndex < beam.SizeOfPlates())
			{
				var plateA = member.Plate(prp.PlateIndex);
				var plateB = beam.Plate(prp.PlatesIndex);
				// A missing plate returns before any eccentricity is set, including the local
				// offset.
				if (plateA == null || plateB == null)
				{
					return;
				}

				// Normals of plates reported as facing out are negated, so both normals are
				// compared in a consistent direction.
				int sign1 = IsPlateFacingOut(member, plateA) ? -1 : 1;
				int sign2 = IsPlateFacingOut(beam, plateB) ? -1 : 1;

				if (prp.AlignmentType == AlignmentType.ToMemberPlateRotateThenTranslate)
				{
					if (!plateA.IsParallelTo(plateB, 1.7453292519057202e-05))
					{
						// The member is rotated about its local X axis by the angle between the
						// signed normals.
						var angle = GeometryTools.RotationByTwoVectors(
							plateA.Plane.Normal * sign1,
							plateB.Plane.Normal * sign2,
							member.LocalCoordinateSystem.AxisX.ToVector3D(), false);
						if (!angle.IsZero(1e-9))
						{
							member.RotationAngleArg(angle);
						}

						// If the plates are still not parallel after rotating, the member is
						// rotated back by the same angle.
						if (!plateA.IsParallelTo(plateB, 1.7453292519057202e-05))
						{
							member.RotationAngleArg(-angle);
						}
					}

					var destinationPositionRotRSSM = plateB.Plane.Origin;
					// The offset is the signed normal distance from plate A's plane to plate B's
					// origin, shifted by half of each plate's thickness toward the chosen side.
					// For example, with a projection of 10, sign1 = 1, SideSign values +1 and -1,
					// and thicknesses 8 and 6, the offset is 10 - 4 - 3 = 3.
					double lengthRotRSSM = (plateA.Plane.GetProjectionFactor(ref destinationPositionRotRSSM) * sign1) -
						(SideSign(prp.PlateSide) * plateA.Thickness / 2.0) +
						(SideSign(prp.OtherPlateSide) * plateB.Thickness / 2.0);
					eccCssLs = plateA.Plane.Normal * sign1 * lengthRotRSSM;
				}
				else if (prp.AlignmentType == AlignmentType.ToMemberPlate)
				{
					// Without rotation, alignment only happens for plates that are already
					// parallel; otherwise the cross-section eccentricity stays.
					if (plateA.IsParallelTo(plateB, 1.7453292519057202e-05))
					{
						var destinationPositionPlateTM = plateB.Plane.Origin;
						double lengthPlateTM = plateA.Plane.GetProjectionFactor(ref destinationPositionPlateTM) -
					      (SideSign(prp.PlateSide) * plateA.Thickness / 2.0) +
					      (SideSign(prp.OtherPlateSide) * plateB.Thickness / 2.0);
						eccCssLs = plateA.Plane.Normal * lengthPlateTM;
					}
				}
			}

			Vector3D eccLcs = new Vector3D();
			eccLcs.Set(prp.EccentricityLcsX, prp.EccentricityLcsY, prp.EccentricityLcsZ);
			// The local offset is converted to global axes and added to whichever vector was
			// produced above.
			eccCssLs = eccCssLs + member.LocalCoordinateSystem.TransformToGlobal(eccLcs);
			// A zero-length result leaves the member's eccentricity unchanged.
			if (!eccCssLs.Length.IsZero(1e-9))
			{
				member.SetEccentricity(eccCssLs);
			}
		}

		private static bool IsPlateFacingOut(IConnectedBeam s, IPlate plate)
		{
			if (s.CrossSectionRef_1() == null)
			{
				return false;
			}

			var crossSectionTyp = s.CrossSectionRef_1().CrossSectionType();
			// For these shapes, every plate except a flange faces out.
			if (crossSectionTyp == CrossSectionType.Rectangular || crossSectionTyp == CrossSectionType.Rhomb || crossSectionTyp == CrossSectionType.Circular || crossSectionTyp == CrossSectionType.Trapezoidal)
			{
				return plate.PartType != ConnectionPartType.Flange;
			}
			else if (crossSectionTyp == CrossSectionType.DoubleL)
			{
				if (plate.PartType == ConnectionPartType.Web)
				{
					// A web faces out when it is among the first two eligible plates. Other part
					// types fall through to false.
					return s.Plates().Where(p => p.IsConsiderForEcentricity()).ToList().IndexOf(plate) < 2;
				}
			}
			else if (crossSectionTyp == CrossSectionType.I || crossSectionTyp == CrossSectionType.H || crossSectionTyp == CrossSectionType.U)
			{
				var iPlates = s.Plates().Where(p => p.IsConsiderForEcentricity()).ToList();
				int pIdx = iPlates.IndexOf(plate);
				// Only plates past the middle index face out. With 4 eligible plates, 4/2 = 2, so
				// only index 3 qualifies. A plate that is not in the list gives -1 and returns
				// false.
				return (pIdx > iPlates.Count / 2);
			}

			return false;
		}

		private static void CalculateConnectionGeometry(IScriptExecutionContext context, IBeamProperties prm, bool positiveStart, IConnectedBeam beam, double totalEccentricyFactor, out GALVENO.Geometry3D.Matrix44 viewAxis, out bool isMessageNeeded, out bool convert)
		{
			viewAxis = prm.ViewAxis.Value;

			var lV = new Vector3D();
			lV.Set(prm.ChangeLV_X, prm.ChangeLV_Y, prm.ChangeLV_Z);
			var lH = new Vector3D();
			lH.Set(prm.ChangeLH_X, prm.ChangeLH_Y, prm.ChangeLH_Z);
			// Both change vectors are mapped through the view axis, and then the same offset is
			// added to each.
			lV = viewAxis.Multiply(lV);
			lH = viewAxis.Multiply(lH);
			lH.X = lH.X + prm.OffsetX;
			lH.Y = lH.Y + prm.OffsetY;
			lH.Z = lH.Z + prm.OffsetZ;
			lV.X = lV.X + prm.OffsetX;
			lV.Y = lV.Y + prm.OffsetY;
			lV.Z = lV.Z + prm.OffsetZ;

			//// P1 = PP + eccentricityInITMCoordinates;
			var direction = prm.EccentricityInCssCoordinates;
			var posP1Cor = new Point3D();
			posP1Cor.Set(context.ModelOffsetInCadSpace.Position.X, context.ModelOffsetInCadSpace.Position.Y, context.ModelOffsetInCadSpace.Position.Z);
			var ecc = prm.RelativeEccentricity;
			Point3D lP1;
			Point3D lP2;

			// eccentricity is zero
			if (ecc.IsZero(1e-9))
			{
				lP1 = posP1Cor;
				lP2 = posP1Cor + (totalEccentricyFactor * direction);
			}
			else if (ecc.IsEqual(1, 1e-10))
			{
				// eccentricity is 1 (100%)
				///// only moving node 1 to the Xc coordinate
				lP1 = posP1Cor;
				direction = direction.Normalized();
				lP2 = posP1Cor + (totalEccentricyFactor * direction);
			}
			else
			{
				//// moving nodes 1 and 2 to respective places ;
				//// P1 = Xc - delta (direction.Normalise * eccCss)
				//// P2 = Xc + ((1 - ecc_Css) * direction.Normalise)
				lP1 = posP1Cor + (-1d * ecc * totalEccentricyFactor * direction);
				lP2 = posP1Cor + ((1 - ecc) * totalEccentricyFactor * direction);
			}

			var pos = new PolyLine3D();

			// The start point is shifted by lV and the end point by lH.
			var line = new LineSegment3D(new GALVENO.Geometry3D.Point3D(lP1.X + lV.X, lP1.Y + lV.Y, lP1.Z + lV.Z), new GALVENO.Geometry3D.Point3D(lP2.X + lH.X, lP2.Y + lH.Y, lP2.Z + lH.Z));
			pos.Add(line);

			if (ecc.IsZero(1e-9) || ecc.IsEqual(1, 1e-10))
			{
				isMessageNeeded = false;
				convert = true;

				beam.ConnectionPoint = new GALVENO.Geometry3D.Point3D(line.PointA);
			}
			else
			{
				isMessageNeeded = true;
				convert = true;

				IPoint3D ecc1 = new GALVENO.Geometry3D.Point3D();
				// For an intermediate eccentricity, the connection point comes from the
				// intersection; a failed intersection throws.
				if (!line.LinePlaneIntersection(ecc, ref ecc1))
				{
					throw new NullReferenceException();
				}

				beam.ConnectionPoint = ecc1;
			}

			if (positiveStart)
			{
				beam.StartPosition = new GALVENO.Geometry3D.Point3D();
			}
			else
			{
				// A negative start clears both flags, whatever the eccentricity branch set.
				convert = false;
				isMessageNeeded = false;
			}

			// The view axis origin is moved to the segment start before it is stored on the beam.
			viewAxis.Origin = line.PointA;
			beam.CenterLine = pos;
			beam.CoordinateSystemInView = viewAxis;
		}
	}
}
