/*
 * Builds a stiffener plate for a connected beam. The first method derives a 2D rectangle around
 * the beam's estimated cross-section, trims it along X by the left and right lengths, optionally
 * replaces its height, and passes it to an overload that takes a polyline. BuildStiffenerPlate
 * creates the plate with its name, thickness, parameters, transform, material and roll angle, and
 * traces its outline in local coordinates through the transform matrix. The outline is a
 * rectangle, or with a chamfer a shape whose cut corners shrink as the ends are extended. Welds
 * are added only on the edges whose end is not extended.
 */
namespace SyneLin.Connections.Commands
{
	using GALVENO;
	using GALVENO.Geometry3D;
	using GALVENO.Geometry2D;
	using GALVENO.ServicesCommon;
	using GALVENO.StructModel.Libraries.Material;
	using SyneLin.Connections.Model;
	using SyneLin.OpenModel;
	using SyneLin.OpenModel.Geometry2D;
	using System;
	using System.Windows;

    public sealed partial class StiffenerCommand : ConnectionCommandBase
    {		
        // Script command
        private static IPlate CreateStiffenerPlate(
            IScriptExecutionContext context,
            IConnectionModel connectionMdl,
            IStiffenerParam stiffenerPrm,
            IConnectedBeam connectedBeam,
            double offsetFromBase,
            IMaterial material)
        {
			// The command is refused with a localized error when the beam is reported as already
			// stiffened, before any geometry is computed.
			if (StiffenerCalculatingCommand.GetStiffenedElement(connectedBeam))
			{
				throw new Exception(GALVENO.MsgRes.Get("Commands.Script.MsgCommandIsNotAvailable"));
            }

            // TopLeft and BottomRight are the corners whose X values are moved inward by the two
            // lengths.
            Rect rectFromBase = GetRectAroundBeam(DesignHelper.GetPlaneCSEstimation(connectedBeam).Rect);
            Point ptEdgeEnd = rectFromBase.BottomRight;
            Point ptEdgeStart = rectFromBase.TopLeft;
			if (!stiffenerPrm.LengthLeft.IsZero(1e-9))
			{
				ptEdgeStart.X += stiffenerPrm.LengthLeft;
			}
			if (!stiffenerPrm.LengthRight.IsZero(1e-9))
			{
				ptEdgeEnd.X -= stiffenerPrm.LengthRight;
			}
			if (!stiffenerPrm.OverHeight.IsZero(1e-9))
			{
                // OverHeight replaces the Y of both points, centring the height on zero.
                ptEdgeEnd.Y = -stiffenerPrm.OverHeight / 2;
                ptEdgeStart.Y = stiffenerPrm.OverHeight / 2;
            }
			// A System.Windows.Rect built from two points spans both points in whatever order they
			// come. Example: corners (-100,-50) and (100,50), LengthLeft 20, LengthRight 30 and
			// OverHeight 60 give points (70,-30) and (-80,30), so X runs from -80 to 70 and Y from
			// -30 to 30.
			rectFromBase = new Rect(ptEdgeEnd, ptEdgeStart);
			IPolyLine2D stiffenerPolyline = rectFromBase.GetPolyLine();

            IPlate stiffener = CreateStiffenerPlate(context, connectionMdl, stiffenerPrm, connectedBeam, offsetFromBase, material, stiffenerPolyline);
			return stiffener;

		}

        /// <summary>
        /// In local coordinates X runs across from axisOffset (the axis edge) to clearance (the
        /// outer edge), and Y runs from bottom to top. Each point is mapped through TransMatrix.
        /// Every branch must assign all four edge locals because the weld step reuses them.
        /// </summary>
        private static IPlate BuildStiffenerPlate(Matrix44 TransMatrix, StiffenerGeometry stiffenerPolyline)
        {
			IPlate stiffener = Plate.Create(
				ConnectionModel.GetNewPlateName(stiffenerPolyline.Model),
				stiffenerPolyline.Thickness);
			Plate.SetStiffenerParam(stiffener, stiffenerPolyline.StiffenerParam);
			ConnectionPart.SetPartType(stiffener, ConnectionPartType.Stiffener);
            Plate.SetTransformMatrix(stiffener, TransMatrix);
			Plate.SetMaterial(stiffener, stiffenerPolyline.Material);
			ConnectionPart.SetRollAngle(stiffener, stiffenerPolyline.RollAngle);

            IPolyLine3D stiffenerPolyline3D = Plate.GetPolyLine(Plate.CreateFull(stiffener));
            double clearance = stiffenerPolyline.ClearanceOffset;
            double axisOffset = stiffenerPolyline.CenterAxisOffset;
            double lengthLeft = stiffenerPolyline.StiffenerParam.LengthLeft;
            double lengthRight = stiffenerPolyline.StiffenerParam.LengthRight;
            // lengthLeft pushes the bottom end further negative and lengthRight pushes the top end
            // further positive. For example, extents of -50 and 50 with lengths 10 and 0 give
            // bottom -60 and top 50.
            double bottom = stiffenerPolyline.NegativeSideExtent - lengthLeft;
            double top = stiffenerPolyline.PositiveSideExtent + lengthRight;

            LineSegment3D edgeTop, edgeOuter, edgeBottom, edgeAxis;

            // calculate shape of stiffener
			bool chamfered = false;
			// A chamfer is drawn only when it is requested and its size is nonzero. The cut itself
			// is sized by SignedWidth and SignedHeight.
			if (stiffenerPolyline.StiffenerParam.HasChamfer)
			{
				chamfered = !stiffenerPolyline.ChamferSize.IsZero(1e-9);
			}

			if (chamfered)
			{
				// With an extension, the segments are added outer edge first, then the bottom end,
				// then the top end. The axis edge is inserted afterwards at index num, the count
				// of segments added before the top ones, so the loop reads outer, bottom, chamfer,
				// axis, chamfer, top.
				if (lengthLeft > 0 || lengthRight > 0)
				{
					Point3D ptOuterTop = TransMatrix * new Point3D(clearance, top, 0);
					Point3D ptOuterBottom = TransMatrix * new Point3D(clearance, bottom, 0);
					edgeOuter = Calc.NewLine3D(ptOuterTop, ptOuterBottom);
					stiffenerPolyline3D.Add(edgeOuter);

					int num;
					Point3D ptAxisBottom;
					// An extension shorter than the chamfer height leaves a smaller chamfer with
					// the same slope. For example, SignedHeight 20, SignedWidth 15 and lengthLeft
					// 5 give f = 15 and g = 11.25. At or beyond that height, the bottom corner
					// stays square.
					if (lengthLeft < stiffenerPolyline.SignedHeight)
					{
						num = 3;
						double g = stiffenerPolyline.SignedWidth * (1 - lengthLeft / stiffenerPolyline.SignedHeight);
						Point3D ptCutBottom = TransMatrix * new Point3D(axisOffset + g, bottom, 0);
						double f = stiffenerPolyline.SignedHeight * (1 - lengthLeft / stiffenerPolyline.SignedHeight);
						ptAxisBottom = TransMatrix * new Point3D(axisOffset, bottom - f, 0);
						edgeBottom = Calc.NewLine3D(ptOuterBottom, ptCutBottom);
						stiffenerPolyline3D.Add(edgeBottom);
						LineSegment3D chamferBottom = Calc.NewLine3D(ptCutBottom, ptAxisBottom);
						stiffenerPolyline3D.Add(chamferBottom);
					}
					else
					{
						num = 2;
						ptAxisBottom = TransMatrix * new Point3D(axisOffset, bottom, 0);
						edgeBottom = Calc.NewLine3D(ptOuterBottom, ptAxisBottom);
						stiffenerPolyline3D.Add(edgeBottom);
					}

					Point3D ptAxisTop;
					// The top end mirrors the bottom case, using lengthRight.
					if (lengthRight < stiffenerPolyline.SignedHeight)
					{
						double w = stiffenerPolyline.SignedHeight * (1 - lengthRight / stiffenerPolyline.SignedHeight);
						ptAxisTop = TransMatrix * new Point3D(axisOffset, top + w, 0);
						double f1 = stiffenerPolyline.SignedWidth * (1 - lengthRight / stiffenerPolyline.SignedHeight);
						Point3D ptCutTop = TransMatrix * new Point3D(axisOffset + f1, top, 0);
						LineSegment3D chamferTop = Calc.NewLine3D(ptAxisTop, ptCutTop);
						stiffenerPolyline3D.Add(chamferTop);
						edgeTop = Calc.NewLine3D(ptCutTop, ptOuterTop);
						stiffenerPolyline3D.Add(edgeTop);
					}
					else
					{
						ptAxisTop = TransMatrix * new Point3D(axisOffset, top, 0);
						edgeTop = Calc.NewLine3D(ptAxisTop, ptOuterTop);
						stiffenerPolyline3D.Add(edgeTop);
					}

					edgeAxis = Calc.NewLine3D(ptAxisBottom, ptAxisTop);
					stiffenerPolyline3D.Insert(num, edgeAxis);
				}
				else
				{
					// Without extensions, both corners at the axis are cut by the full SignedWidth
					// by SignedHeight chamfer, which gives six edges in loop order.
					Point3D pt = TransMatrix * new Point3D(axisOffset + stiffenerPolyline.SignedWidth, top, 0);
					Point3D pt4 = TransMatrix * new Point3D(axisOffset, top + stiffenerPolyline.SignedHeight, 0);
					Point3D pt5 = TransMatrix * new Point3D(clearance, top, 0);
					Point3D pt6 = TransMatrix * new Point3D(clearance, bottom, 0);
					Point3D pt7 = TransMatrix * new Point3D(axisOffset + stiffenerPolyline.SignedWidth, bottom, 0);
					Point3D pt8 = TransMatrix * new Point3D(axisOffset, bottom - stiffenerPolyline.SignedHeight, 0);
					edgeTop = Calc.NewLine3D(pt, pt5);
					edgeOuter = Calc.NewLine3D(pt5, pt6);
					edgeBottom = Calc.NewLine3D(pt6, pt7);
					LineSegment3D chamferBottom = Calc.NewLine3D(pt7, pt8);
					edgeAxis = Calc.NewLine3D(pt8, pt4);
					LineSegment3D chamferTop = Calc.NewLine3D(pt4, pt);
					stiffenerPolyline3D.Add(edgeTop);
					stiffenerPolyline3D.Add(edgeOuter);
					stiffenerPolyline3D.Add(edgeBottom);
					stiffenerPolyline3D.Add(chamferBottom);
					stiffenerPolyline3D.Add(edgeAxis);
					stiffenerPolyline3D.Add(chamferTop);
				}
			}
			else
			{
				// With no chamfer, the outline is a plain rectangle traversed top, outer, bottom,
				// axis.
				Point3D pt0 = TransMatrix * new Point3D(axisOffset, top, 0);
				Point3D pt1 = TransMatrix * new Point3D(clearance, top, 0);
				Point3D pt2 = TransMatrix * new Point3D(clearance, bottom, 0);
				Point3D pt3 = TransMatrix * new Point3D(axisOffset, bottom, 0);
				edgeTop = Calc.NewLine3D(pt0, pt1);
				edgeOuter = Calc.NewLine3D(pt1, pt2);
				edgeBottom = Calc.NewLine3D(pt2, pt3);
				edgeAxis = Calc.NewLine3D(pt3, pt0);
				stiffenerPolyline3D.Add(edgeTop);
				stiffenerPolyline3D.Add(edgeOuter);
				stiffenerPolyline3D.Add(edgeBottom);
				stiffenerPolyline3D.Add(edgeAxis);
			}

			// An extended end gets no weld. IsMirrored swaps which of WeldedPlates[0] and [2]
			// serves as top or bottom, and a null entry adds no weld.
			if (lengthRight.IsZero(1e-9))
			{
				IPlate topPlate = stiffenerPolyline.WeldedPlates[stiffenerPolyline.IsMirrored ? 2 : 0];
				if (topPlate != null)
				{
					AddStiffenerWelds(stiffenerPolyline, stiffener, edgeTop, topPlate);
				}
			}

			IPlate axisPlate = stiffenerPolyline.WeldedPlates[1];
			if (axisPlate != null)
			{
				AddStiffenerWelds(stiffenerPolyline, stiffener, edgeAxis, axisPlate);
			}

			if (lengthLeft.IsZero(1e-9))
			{
				IPlate bottomPlate = stiffenerPolyline.WeldedPlates[stiffenerPolyline.IsMirrored ? 0 : 2];
				if (bottomPlate != null)
				{
					AddStiffenerWelds(stiffenerPolyline, stiffener, edgeBottom, bottomPlate);
				}
			}

			// This runs only after all edges and welds have been added.
			PlateExtensions.UpdateOutline(stiffener);
			return stiffener;
        }

    }
}
