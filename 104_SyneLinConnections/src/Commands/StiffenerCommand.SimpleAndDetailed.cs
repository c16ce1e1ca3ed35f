/*
 * Builds the outline of a stiffener plate in two variants, simple and detailed, as static helpers
 * of StiffenerCommand that take a coordinate system LCS and a StiffenerGeometry. Each creates the
 * plate, marks it as ConnectionPartType.Stiffener, applies LCS and values read from the geometry,
 * then fetches a polyline from the plate and passes it a closed loop of line segments. The loop's
 * corners are given as local (x, y, 0) values together with LCS. Chosen edges of that loop then go
 * to AddStiffenerWelds for each non-null plate returned by SingletonHolder1203.
 * PlateExtensions.ToWeldPart2Ds runs last, after every segment and weld is in place.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using Singletons;

namespace SyneLin.Connections.Commands
{
	public sealed partial class StiffenerCommand : ConnectionCommandBase
	{
		/// <summary>
		/// Simple variant: x runs between CenterAxisOffset and ClearanceOffset and y between the
		/// two side extents, which are trimmed by slot values read from the geometry; one corner
		/// may be cut by a chamfer.
		/// </summary>
		private static IPlate CreateStiffenerSimple(Matrix44 LCS, StiffenerCommand.StiffenerGeometry data)
		{
			IPlate plate = PlateFactory.Invoke(ConnectionWeldSource.Invoke(Holder111.Invoke(data)), PlateArgumentHolder.Invoke(data));
			InstanceHolder0145.Invoke(plate, InstanceHolder03410.Invoke(data));
			StaticSelfHolder111.Invoke(plate, ConnectionPartType.Stiffener);
			Holder1282.Invoke(plate, LCS);
			StaticSelfHolder117.Invoke(plate, SingletonHolder33.Invoke(data));
			SingletonHolder0507.Invoke(plate, SingletonHolder52.Invoke(data));
			IPolyLine3D polyLine3D = InstanceHolder0228.Invoke(InstanceHolder1108.Invoke(plate));
			double num = data.ClearanceOffset;
			double num2 = data.CenterAxisOffset;
			// slotHeight and slotShift are read from the same object returned by
			// InstanceHolder03410. For example, a NegativeSideExtent of 200 and a slotHeight of 30
			// put num3 at 170.
			double slotHeight = Holder020.Invoke(InstanceHolder03410.Invoke(data));
			double slotShift = SingletonHolder07210.Invoke(InstanceHolder03410.Invoke(data));
			double num3 = data.NegativeSideExtent - slotHeight;
			double num4 = data.PositiveSideExtent - SingletonHolder0277.Invoke(InstanceHolder03410.Invoke(data)) + slotShift;
			LineSegment3D edge0;
			LineSegment3D edge1;
			LineSegment3D edge2;
			LineSegment3D edge3;
			// The chamfer path needs both the flag from SingletonHolder01110 and a false result
			// from DoubleComparer.Call on SingletonHolder0197's value against 1E-09; otherwise a
			// plain rectangle is built.
			if (SingletonHolder01110.Invoke(InstanceHolder03410.Invoke(data)) && !DoubleComparer.Call(SingletonHolder0197.Invoke(data), 1E-09))
			{
				// With a positive slot the loop starts on the x = num side, from num4 down to
				// num3, and the chamfer is cut back by the slot.
				if (slotHeight > 0.0)
				{
					IPoint3D point3D = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num4, 0.0));
					IPoint3D point3D2 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num3, 0.0));
					edge1 = NimbusRelay.Call(point3D, point3D2);
					SingletonHolder0452.Invoke(polyLine3D, edge1);
					IPoint3D point3D3;
					// If the slot is at least as tall as SignedHeight, no chamfer is left and the
					// loop has only four segments.
					if (slotHeight < data.SignedHeight)
					{
						// The chamfer shrinks in proportion to what the slot leaves of it. With
						// SignedWidth 40, SignedHeight 60 and slotHeight 30, num5 = 20 and num6 =
						// 30, so with num3 = 170 the cut runs from (num2 + 20, 170) to (num2,
						// 140).
						double num5 = data.SignedWidth * (1.0 - slotHeight / data.SignedHeight);
						IPoint3D point3D4 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2 + num5, num3, 0.0));
						double num6 = data.SignedHeight * (1.0 - slotHeight / data.SignedHeight);
						point3D3 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num3 - num6, 0.0));
						edge2 = NimbusRelay.Call(point3D2, point3D4);
						SingletonHolder0452.Invoke(polyLine3D, edge2);
						LineSegment3D chamfer = NimbusRelay.Call(point3D4, point3D3);
						SingletonHolder0452.Invoke(polyLine3D, chamfer);
					}
					else
					{
						// The fourth corner lies on y = num3 itself, so edge2 reaches straight to
						// the axis line.
						point3D3 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num3, 0.0));
						edge2 = NimbusRelay.Call(point3D2, point3D3);
						SingletonHolder0452.Invoke(polyLine3D, edge2);
					}
					// The loop closes through (num2, num4) back to the first corner, giving edge3
					// and edge0.
					IPoint3D point3D5 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num4, 0.0));
					edge3 = NimbusRelay.Call(point3D3, point3D5);
					SingletonHolder0452.Invoke(polyLine3D, edge3);
					edge0 = NimbusRelay.Call(point3D5, point3D);
					SingletonHolder0452.Invoke(polyLine3D, edge0);
				}
				else
				{
					// With no slot the full chamfer is used: five segments run from (num2, num4)
					// around to a cut between (num2 + SignedWidth, num3) and (num2, num3 -
					// SignedHeight).
					IPoint3D point3D6 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num4, 0.0));
					IPoint3D point3D7 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num4, 0.0));
					IPoint3D point3D8 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num3, 0.0));
					IPoint3D point3D9 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2 + data.SignedWidth, num3, 0.0));
					IPoint3D point3D10 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num3 - data.SignedHeight, 0.0));
					edge0 = NimbusRelay.Call(point3D6, point3D7);
					edge1 = NimbusRelay.Call(point3D7, point3D8);
					edge2 = NimbusRelay.Call(point3D8, point3D9);
					LineSegment3D chamfer = NimbusRelay.Call(point3D9, point3D10);
					edge3 = NimbusRelay.Call(point3D10, point3D6);
					SingletonHolder0452.Invoke(polyLine3D, edge0);
					SingletonHolder0452.Invoke(polyLine3D, edge1);
					SingletonHolder0452.Invoke(polyLine3D, edge2);
					SingletonHolder0452.Invoke(polyLine3D, chamfer);
					SingletonHolder0452.Invoke(polyLine3D, edge3);
				}
			}
			else
			{
				// Without a chamfer the outline is the rectangle spanned by num/num2 and
				// num3/num4, in the same corner order as the chamfered loops.
				IPoint3D item3 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num4, 0.0));
				IPoint3D point3D11 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num4, 0.0));
				IPoint3D point3D12 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num3, 0.0));
				IPoint3D item4 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num3, 0.0));
				edge0 = NimbusRelay.Call(item3, point3D11);
				edge1 = NimbusRelay.Call(point3D11, point3D12);
				edge2 = NimbusRelay.Call(point3D12, item4);
				edge3 = NimbusRelay.Call(item4, item3);
				SingletonHolder0452.Invoke(polyLine3D, edge0);
				SingletonHolder0452.Invoke(polyLine3D, edge1);
				SingletonHolder0452.Invoke(polyLine3D, edge2);
				SingletonHolder0452.Invoke(polyLine3D, edge3);
			}
			// edge2 is welded to the plate at index 0 only when DoubleComparer.Call on slotHeight
			// against 1E-09 is true; a null entry at that index is skipped.
			if (DoubleComparer.Call(slotHeight, 1E-09))
			{
				IPlate plate2 = SingletonHolder1203.Invoke(data)[0];
				if (plate2 != null)
				{
					StiffenerCommand.AddStiffenerWelds(data, plate, edge2, plate2);
				}
			}
			// edge3 is welded to the plate at index 1 in every branch, if that entry is not null.
			IPlate plate3 = SingletonHolder1203.Invoke(data)[1];
			if (plate3 != null)
			{
				StiffenerCommand.AddStiffenerWelds(data, plate, edge3, plate3);
			}
			PlateExtensions.ToWeldPart2Ds(plate);
			return plate;
		}

		/// <summary>
		/// Detailed variant: the same setup as the simple one, but no slot trimming is applied and
		/// a chamfer may cut all four corners.
		/// </summary>
		private static IPlate CreateStiffenerDetailed(Matrix44 LCS, StiffenerCommand.StiffenerGeometry memberStiffenerData)
		{
			IPlate plate = PlateFactory.Invoke(ConnectionWeldSource.Invoke(Holder111.Invoke(memberStiffenerData)), PlateArgumentHolder.Invoke(memberStiffenerData));
			InstanceHolder0145.Invoke(plate, InstanceHolder03410.Invoke(memberStiffenerData));
			StaticSelfHolder111.Invoke(plate, ConnectionPartType.Stiffener);
			Holder1282.Invoke(plate, LCS);
			StaticSelfHolder117.Invoke(plate, SingletonHolder33.Invoke(memberStiffenerData));
			SingletonHolder0507.Invoke(plate, SingletonHolder52.Invoke(memberStiffenerData));
			IPolyLine3D polyLine3D = InstanceHolder0228.Invoke(InstanceHolder1108.Invoke(plate));
			double num = memberStiffenerData.ClearanceOffset;
			double num2 = memberStiffenerData.CenterAxisOffset;
			// num3 and num4 are zero, so num5 and num6 are just NegativeSideExtent and
			// PositiveSideExtent.
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = memberStiffenerData.NegativeSideExtent - num3;
			double num6 = memberStiffenerData.PositiveSideExtent + num4;
			LineSegment3D edge0;
			LineSegment3D edge1;
			LineSegment3D edge2;
			LineSegment3D edge3;
			// Same chamfer condition as the simple variant; when it holds, the loop has eight
			// segments.
			if (SingletonHolder01110.Invoke(InstanceHolder03410.Invoke(memberStiffenerData)) && !DoubleComparer.Call(SingletonHolder0197.Invoke(memberStiffenerData), 1E-09))
			{
				// Each corner is cut by SignedWidth along x and SignedHeight along y. For example,
				// with num2 = 0, num = 100, num6 = 150 and SignedWidth 20, edge0 runs from x = 20
				// to x = 80 on y = 150, and the corner segments end at y = 150 + SignedHeight.
				IPoint3D point3D = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2 + memberStiffenerData.SignedWidth, num6, 0.0));
				IPoint3D point3D2 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num6 + memberStiffenerData.SignedHeight, 0.0));
				IPoint3D point3D3 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num - memberStiffenerData.SignedWidth, num6, 0.0));
				IPoint3D point3D4 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num6 + memberStiffenerData.SignedHeight, 0.0));
				IPoint3D point3D5 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num - memberStiffenerData.SignedWidth, num5, 0.0));
				IPoint3D point3D6 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num5 - memberStiffenerData.SignedHeight, 0.0));
				IPoint3D point3D7 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2 + memberStiffenerData.SignedWidth, num5, 0.0));
				IPoint3D point3D8 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num5 - memberStiffenerData.SignedHeight, 0.0));
				// edge0 to edge3 stay the four main sides in both branches, so the weld indices
				// below hit the same sides whether or not corners are cut. The four extra segments
				// are the corner cuts, added between them in loop order.
				edge0 = NimbusRelay.Call(point3D, point3D3);
				LineSegment3D lineSegment3D = NimbusRelay.Call(point3D3, point3D4);
				edge1 = NimbusRelay.Call(point3D4, point3D6);
				LineSegment3D lineSegment3D2 = NimbusRelay.Call(point3D6, point3D5);
				edge2 = NimbusRelay.Call(point3D5, point3D7);
				LineSegment3D lineSegment3D3 = NimbusRelay.Call(point3D7, point3D8);
				edge3 = NimbusRelay.Call(point3D8, point3D2);
				LineSegment3D lineSegment3D4 = NimbusRelay.Call(point3D2, point3D);
				SingletonHolder0452.Invoke(polyLine3D, edge0);
				SingletonHolder0452.Invoke(polyLine3D, lineSegment3D);
				SingletonHolder0452.Invoke(polyLine3D, edge1);
				SingletonHolder0452.Invoke(polyLine3D, lineSegment3D2);
				SingletonHolder0452.Invoke(polyLine3D, edge2);
				SingletonHolder0452.Invoke(polyLine3D, lineSegment3D3);
				SingletonHolder0452.Invoke(polyLine3D, edge3);
				SingletonHolder0452.Invoke(polyLine3D, lineSegment3D4);
			}
			else
			{
				IPoint3D item = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num6, 0.0));
				IPoint3D pt = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num6, 0.0));
				IPoint3D pt2 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num, num5, 0.0));
				IPoint3D point3D9 = StaticSelfHolder042.Invoke(LCS, Sentinel012.Call(num2, num5, 0.0));
				edge0 = NimbusRelay.Call(item, pt);
				edge1 = NimbusRelay.Call(pt, pt2);
				edge2 = NimbusRelay.Call(pt2, point3D9);
				edge3 = NimbusRelay.Call(point3D9, item);
				SingletonHolder0452.Invoke(polyLine3D, edge0);
				SingletonHolder0452.Invoke(polyLine3D, edge1);
				SingletonHolder0452.Invoke(polyLine3D, edge2);
				SingletonHolder0452.Invoke(polyLine3D, edge3);
			}
			// The five plate slots map to edges as 0 to edge0, 1 to edge3, 2 to edge2, and both 3
			// and 4 to edge1; each null slot is skipped.
			IPlate plate2 = SingletonHolder1203.Invoke(memberStiffenerData)[0];
			if (plate2 != null)
			{
				StiffenerCommand.AddStiffenerWelds(memberStiffenerData, plate, edge0, plate2);
			}
			IPlate plate3 = SingletonHolder1203.Invoke(memberStiffenerData)[1];
			if (plate3 != null)
			{
				StiffenerCommand.AddStiffenerWelds(memberStiffenerData, plate, edge3, plate3);
			}
			IPlate plate4 = SingletonHolder1203.Invoke(memberStiffenerData)[2];
			if (plate4 != null)
			{
				StiffenerCommand.AddStiffenerWelds(memberStiffenerData, plate, edge2, plate4);
			}
			IPlate plate5 = SingletonHolder1203.Invoke(memberStiffenerData)[3];
			if (plate5 != null)
			{
				StiffenerCommand.AddStiffenerWelds(memberStiffenerData, plate, edge1, plate5);
			}
			// Slots 3 and 4 both weld along edge1, so two plates can be attached to the same side.
			IPlate plate6 = SingletonHolder1203.Invoke(memberStiffenerData)[4];
			if (plate6 != null)
			{
				StiffenerCommand.AddStiffenerWelds(memberStiffenerData, plate, edge1, plate6);
			}
			// Runs after all welds are added, as in the simple variant.
			PlateExtensions.ToWeldPart2Ds(plate);
			return plate;
		}
	}
}
