/*
 * Gives a classified beam sets of labelled direction vectors, grouped as primary, secondary and
 * tertiary half-axes and taken from the beam's local coordinate system according to its
 * cross-section class. ClassifyTypology2 supplies the class, which is also stored on the beam. For
 * H_RHS, a plate-intersection probe along one local axis decides which end of that axis is
 * primary. For NotPlanarTruss, the other required beams' directions are projected onto the plane
 * normal to this beam's axis. Every non-null list is then rounded through DelegateCache delegates.
 */
using GALVENO.Geometry3D;
using CI.Math;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Geometry2D;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.Connections.Topology
{
	public partial class ConTypologyFactory
	{
		private void BuildBeamTopology(ClassifiedBeam cb, List<ClassifiedBeam> requiredBeams)
		{
			Vector3D vtr;
			Vector3D vtl;
			Vector3D vr;
			Vector3D vl;
			Vector3D anyLine_;
			Vector3D line;
			(CssClass cls, bool RI, bool LI, bool CC, bool RC, bool LC) tuple = ClassifyTypology2(cb);
			CssClass cssClass = tuple.cls;
			cb.CssClass = cssClass;
			bool isLeftInner = tuple.LI;
			IMatrix44 lcs = cb.ModelBeam.LCS;
			Vector3D axisY = new Vector3D(lcs.AxisY);
			Vector3D axisYNeg = new Vector3D(lcs.AxisY * -1d);
			Vector3D axisZ = new Vector3D(lcs.AxisZ);
			Vector3D axisZNeg = new Vector3D(lcs.AxisZ * -1d);
			// Rotating the four local Y and Z half-axes by Degrees45 about the beam's X axis gives
			// the diagonal directions that only the I_RHS and T cases use.
			Vector3D axisZRotated = new Vector3D(lcs.AxisZ);
			axisZRotated = axisZRotated.Rotate(lcs.AxisX, Degrees45);
			Vector3D axisYNegRotated = new Vector3D(lcs.AxisY * -1d);
			axisYNegRotated = axisYNegRotated.Rotate(lcs.AxisX, Degrees45);
			Vector3D axisZNegRotated = new Vector3D(lcs.AxisZ * -1d);
			axisZNegRotated = axisZNegRotated.Rotate(lcs.AxisX, Degrees45);
			Vector3D axisYRotated = new Vector3D(lcs.AxisY);
			axisYRotated = axisYRotated.Rotate(lcs.AxisX, Degrees45);
			SyneLin.Connections.Model.IConnectedBeam modelBeam = cb.ModelBeam;
			ICircumscribedBox box = modelBeam.CircumscribedBox;
			switch (cssClass)
			{
			case CssClass.I:
			{
				double height = modelBeam.CrossSection.Dimensions.Height;
				double width = modelBeam.CrossSection.Dimensions.Width;
				// Height equal to width within 1e-10 makes the local Y pair primary and the Z pair
				// secondary. Otherwise the roles swap: for height 300 and width 150, Z is primary
				// and Y is secondary.
				if (MathOperations.DoubleEqual(height, width, 1e-10))
				{
					vtr = axisY;
					vtl = axisYNeg;
					vr = axisZ;
					vl = axisZNeg;
				}
				else
				{
					vtr = axisZ;
					vtl = axisZNeg;
					vr = axisY;
					vl = axisYNeg;
				}
				cb.PrimaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Prim1, vtr), (Halfaxis.Prim2, vtl) };
				cb.SecondaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Sec1, vr), (Halfaxis.Sec2, vl) };
				break;
			}
			case CssClass.H_RHS:
			{
				if (isLeftInner)
				{
					// Two probe lines run through the section along Y, one from the +Y tip toward
					// -Y and one the other way.
					StraightLine line3 = new StraightLine
					{
						Point = axisY.ToMediaPoint(),
						Direction = axisYNeg.ToMediaVector()
					};
					StraightLine line4 = new StraightLine
					{
						Point = axisYNeg.ToMediaPoint(),
						Direction = axisY.ToMediaVector()
					};
					MaterialConstraintUtils.TryGetPlatesIntersectingLine(modelBeam, line3, box, useBolts: true, checkVerticalFlanges: true, out _, out ICollection<IPlate> list);
					MaterialConstraintUtils.TryGetPlatesIntersectingLine(modelBeam, line4, box, useBolts: true, checkVerticalFlanges: true, out _, out ICollection<IPlate> _);
					// If the line3 probe finds at least one plate, vr is axisY; if it returns null
					// or empty, vr is axisYNeg. vl is always the opposite direction, and Z becomes
					// the tertiary pair.
					vr = ((list == null || !list.Any()) ? axisYNeg : axisY);
					vl = ((list == null || !list.Any()) ? axisY : axisYNeg);
					anyLine_ = axisZ;
					line = axisZNeg;
				}
				else
				{
					StraightLine line5 = new StraightLine
					{
						Point = axisZ.ToMediaPoint(),
						Direction = axisZNeg.ToMediaVector()
					};
					StraightLine line6 = new StraightLine
					{
						Point = axisZNeg.ToMediaPoint(),
						Direction = axisZ.ToMediaVector()
					};
					MaterialConstraintUtils.TryGetPlatesIntersectingLine(modelBeam, line5, box, useBolts: true, checkVerticalFlanges: true, out _, out ICollection<IPlate> _);
					// Here the probe starting at -Z decides: if it finds plates, vr is axisZNeg,
					// otherwise axisZ. Y becomes the tertiary pair.
					MaterialConstraintUtils.TryGetPlatesIntersectingLine(modelBeam, line6, box, useBolts: true, checkVerticalFlanges: true, out _, out ICollection<IPlate> list3);
					vr = ((list3 == null || !list3.Any()) ? axisZ : axisZNeg);
					vl = ((list3 == null || !list3.Any()) ? axisZNeg : axisZ);
					anyLine_ = axisY;
					line = axisYNeg;
				}
				cb.PrimaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Prim1, vr) };
				cb.SecondaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Sec1, vl) };
				cb.TertiaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Ter1, anyLine_), (Halfaxis.Ter2, line) };
				break;
			}
			case CssClass.I_RHS:
				// All four local half-axes are primary, with one 45-degree diagonal each for the
				// secondary and tertiary sets.
				cb.PrimaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Prim1, axisY), (Halfaxis.Prim2, axisZ), (Halfaxis.Prim3, axisYNeg), (Halfaxis.Prim4, axisZNeg) };
				cb.SecondaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Sec1, axisZRotated) };
				cb.TertiaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Ter1, axisZNegRotated) };
				break;
			case CssClass.T:
				// Four axis directions are primary, and their four 45-degree rotations are
				// secondary.
				cb.PrimaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Prim1, axisY), (Halfaxis.Prim2, axisZ), (Halfaxis.Prim3, axisYNeg), (Halfaxis.Prim4, axisZNeg) };
				cb.SecondaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Sec1, axisZRotated), (Halfaxis.Sec2, axisYNegRotated), (Halfaxis.Sec3, axisZNegRotated), (Halfaxis.Sec4, axisYRotated) };
				break;
			case CssClass.NotPlanarTruss:
			{
				int count = requiredBeams.Count;
				// More than 20 required beams throws NotSupportedException.
				if (count > 20)
				{
					throw new NotSupportedException();
				}
				StraightLine straightLine = modelBeam.Axis;
				System.Windows.Media.Media3D.Vector3D direction = straightLine.Direction;
				direction.Normalize();
				// The plane passes through the origin with the normalized beam axis as its normal,
				// so only the direction of the beam matters.
				GALVENO.Geometry3D.Plane3D plane = new GALVENO.Geometry3D.Plane3D
				{
					PointOnPlane = new System.Windows.Media.Media3D.Point3D(0.0, 0.0, 0.0),
					NormalVector = direction
				};
				List<Vector3D> list4 = new List<Vector3D>();
				List<(Halfaxis, Vector3D)> list5 = new List<(Halfaxis, Vector3D)>();
				for (int i = 0; i < count; i++)
				{
					Vector3D vector3D = ProjectBeamDirection(plane, requiredBeams[i]);
					// A projection with zero magnitude within 1e-9 is dropped, so it never gets a
					// half-axis label.
					if (!MathOperations.IsZero(vector3D.Magnitude, 1e-09))
					{
						list4.Add(vector3D);
					}
				}
				int num = 0;
				while (num < list4.Count)
				{
					// Labels are cast from 1 + index over the kept vectors only. With three
					// required beams where the second projects to zero, the labels are 1 and 2,
					// with no gap.
					list5.Add(((Halfaxis)(1 + num), list4[num]));
					num++;
				}
				cb.PrimaryTypes = list5;
				break;
			}
			case CssClass.I_CHS:
				vtr = axisY;
				vtl = axisYNeg;
				vr = axisZ;
				vl = axisZNeg;
				cb.PrimaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Prim1, vtr), (Halfaxis.Prim2, vtl) };
				cb.SecondaryTypes = new List<(Halfaxis, Vector3D)> { (Halfaxis.Sec1, vr), (Halfaxis.Sec2, vl) };
				break;
			}
			// The ?. operator skips a list that no case set and that is still null, so it stays
			// null.
			cb.PrimaryTypes = cb.PrimaryTypes?.Select(DelegateCache.Instance.RoundVectorFirstValue).ToList();
			cb.SecondaryTypes = cb.SecondaryTypes?.Select(DelegateCache.Instance.RoundVectorSecondValue).ToList();
			cb.TertiaryTypes = cb.TertiaryTypes?.Select(DelegateCache.Instance.RoundVectorThirdValue).ToList();
		}
	}
}
