/*
 * Draws lateral restraint markers as pairs of cylinders beside a member's cross-section, at a
 * point that lies on a polyline, either once or repeated along that polyline. GetOutlineEdges
 * first turns the member's elements into top and bottom outlines of height against distance along
 * the member. It uses edge heights per section that CreateEdges caches in cssEdges across calls on
 * the same instance. For each position CreateRestraint reads the section bounds and, for Plus or
 * Minus, the outline height there, and places one cylinder on each side of the section. All
 * cylinders get the setting colour and are linked to the returned entity.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.PresentationStrategy.Point
{
    using Point = System.Windows.Point;

    internal class RestraintPointStrategy : IDrawStrategy
    {
        /// <summary>
        /// Top and bottom edges of members
        /// </summary>
        private IDictionary<ICrossSection, IList<double>> cssEdges;

        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            var result = new DrawEntity();
            var setting = strategyData as IRestraintPointDrawStrategyData;
            if (setting == null)
            {
                return result;
            }

            // A scale that is zero within 1e-09 returns an empty entity, as does a missing point.
            if (Extension.IsZero(setting.ScaleXYZ * 0.5, 1e-09))
            {
                return result;
            }

            if (setting.Point == null)
            {
                return result;
            }

            // Only points on a line are drawn, because their relative and absolute positions along
            // the polyline drive both the member frame lookup and the outline height.
            var point = setting.Point as IPointOnLine;
            if (point == null)
            {
                return result;
            }
            
            var entities = new List<IEntity>();
            // The member's local frame at the point's relative position is used to shift each
            // cylinder across and up the section.
            var member1DMatrix = setting.RestrainedMember.GetLcsOnPosition(point.RelativePositionFromStart) as Matrix44;

            var offset = new Point3D(setting.OffsetX, setting.OffsetY, setting.OffsetZ);
            IList<Point> topEdge = new List<Point>();
            IList<Point> botEdge = new List<Point>();
            var matrix = new Matrix44(setting.Point, setting.LocalX, setting.LocalY);

            // head of member mesh
            GetOutlineEdges(setting.RestrainedMember, out topEdge, out botEdge);

            // The repeated branch needs a distributed type, a positive count and a distance above
            // 1e-05. Otherwise one set is drawn at the point itself, and only that branch handles
            // User orientation.
            if (setting.RestraintType == LTBRestraintType.Distributed && setting.RepeatN > 0 && setting.Distance > 1e-05)
            {
                double distPol = GeomOperation.GetLength(point.PolyLine);
                double relativeSliderPosition = point.AbsolutePositionFromStart / distPol;
                double maxRelativePosition = 1.0;

                if (setting.IsDistributed)
                {
                    maxRelativePosition = 1.0;
                }
                else
                {
                    // Example: polyline length 10, point at 2, Distance 3 and RepeatN 3 give a
                    // relative start of 0.2 and an end of 0.2 + 0.3 × 2 = 0.8, clamped to 1.0 if
                    // it would pass the end.
                    maxRelativePosition = relativeSliderPosition + setting.Distance / distPol * (setting.RepeatN - 1);
                    if (maxRelativePosition > 1.0)
                    {
                        maxRelativePosition = 1.0;
                    }
                }

                // The step is the distance as a fraction of the polyline. With the numbers above
                // the loop draws at 0.2, 0.5 and 0.8; with IsDistributed it goes on while
                // positions stay at most 1.0.
                double step = setting.Distance / distPol;
                double relativeSliderPositionCopy = relativeSliderPosition;
                // The 1e-10 tolerance keeps a position that reaches the end through summed steps
                // from being dropped by rounding.
                while (Extension.IsLesserOrEqual(relativeSliderPositionCopy, maxRelativePosition, 1e-10))
                {
                    var point2 = new PointOnLine(point.PolyLine, relativeSliderPositionCopy, true, true);
                    var matrix2 = new Matrix44(point2, setting.LocalX, setting.LocalY);
                    var member1DMatrix2 = setting.RestrainedMember.GetLcsOnPosition(relativeSliderPositionCopy) as Matrix44;

                    if (setting.Orientation == LTBRestraintOrientation.Plus || setting.Orientation == LTBRestraintOrientation.Both)
                    {
                        // The distance passed is absolute, e.g. 0.5 × 10 = 5, because the outline
                        // edges are measured as length along the member.
                        IList<IEntity> rr1 = CreateRestraint(offset, topEdge, botEdge, setting.Member1DCrossSection, matrix2, member1DMatrix2, setting.Length, setting.Radius, LTBRestraintOrientation.Plus, relativeSliderPositionCopy * distPol);
                        if (rr1 != null)
                        {
                            entities.AddRange(rr1);
                        }
                    }

                    if (setting.Orientation == LTBRestraintOrientation.Minus || setting.Orientation == LTBRestraintOrientation.Both)
                    {
                        IList<IEntity> rr1 = CreateRestraint(offset, topEdge, botEdge, setting.Member1DCrossSection, matrix2, member1DMatrix2, setting.Length, setting.Radius, LTBRestraintOrientation.Minus, relativeSliderPositionCopy * distPol);
                        if (rr1 != null)
                        {
                            entities.AddRange(rr1);
                        }
                    }
                    relativeSliderPositionCopy += step;
                }
            }
            else
            {
                if (setting.Orientation == LTBRestraintOrientation.Plus || setting.Orientation == LTBRestraintOrientation.Both)
                {
                    IList<IEntity> rr1 = CreateRestraint(offset, topEdge, botEdge, setting.Member1DCrossSection, matrix, member1DMatrix, setting.Length, setting.Radius, LTBRestraintOrientation.Plus, point.AbsolutePositionFromStart);
                    if (rr1 != null)
                    {
                        entities.AddRange(rr1);
                    }
                }

                if (setting.Orientation == LTBRestraintOrientation.Minus || setting.Orientation == LTBRestraintOrientation.Both)
                {
                    IList<IEntity> rr1 = CreateRestraint(offset, topEdge, botEdge, setting.Member1DCrossSection, matrix, member1DMatrix, setting.Length, setting.Radius, LTBRestraintOrientation.Minus, point.AbsolutePositionFromStart);
                    if (rr1 != null)
                    {
                        entities.AddRange(rr1);
                    }
                }

                // User orientation gets no height shift from the outline, since CreateRestraint
                // looks the outline up only for Plus and Minus.
                if (setting.Orientation == LTBRestraintOrientation.User)
                {
                    IList<IEntity> lst = CreateRestraint(offset, topEdge, botEdge, setting.Member1DCrossSection, matrix, member1DMatrix, setting.Length, setting.Radius, LTBRestraintOrientation.User, point.AbsolutePositionFromStart);
                    if (lst != null)
                    {
                        entities.AddRange(lst);
                    }
                }
            }
            
            result.Entities.AddRange(entities);
            // Colour and links are set once after all positions are drawn, so every cylinder
            // shares one colour.
            PolylineBase.AssociateEntityList(result, entities);
            PolylineBase.SetColorForAllEntities(result.Entities, setting.Color);
            return result;
        }

        /// <summary>
        /// Returns up to two cylinders for one position and skips a side whose frames are missing,
        /// so the list can be empty. The outline height comes from the top edge for Plus, from the
        /// bottom edge for Minus, and is 0 for other orientations.
        /// </summary>
        internal static IList<IEntity> CreateRestraint(IPoint3D offset, IList<Point> topEdge, IList<Point> botEdge, IList<IPolyLine3D> crosssection, Matrix44 matrix, Matrix44 member1DMatrix, double length, double radius, LTBRestraintOrientation orientation, double xPosition)
        {
            IPoint3D minimumPoint = new Point3D();
            IPoint3D maximumPoint = new Point3D();
            CrossSectionHelper.GetCrossectionBoundPoints(crosssection, ref minimumPoint, ref maximumPoint, orientation);

            Point outlinePoint = new Point(0, 0);
            if (orientation == LTBRestraintOrientation.Plus)
            {
                // The outline is looked up at the distance along the member.
                outlinePoint = RestraintPointStrategy.GetOutlinePoint(xPosition, topEdge);
            }

            if (orientation == LTBRestraintOrientation.Minus)
            {
                outlinePoint = RestraintPointStrategy.GetOutlinePoint(xPosition, botEdge);
            }

            IList<IEntity> result = new List<IEntity>();
            var right = RestraintPointStrategy.CreateRightRestraint(offset, matrix, length, radius, member1DMatrix, minimumPoint, maximumPoint, outlinePoint.Y);
            if (right != null)
            {
                result.Add(right);
            }

            var left = RestraintPointStrategy.CreateLeftRestraint(offset, matrix, length, radius, member1DMatrix, minimumPoint, outlinePoint.Y);
            if (left != null)
            {
                result.Add(left);
            }

            return result;
        }

        /// <summary>
        /// Creates a 12-sided cylinder of the given radius and length and places it with the
        /// frame's origin and axes.
        /// </summary>
        internal static IEntity CreateRestraint(Matrix44 matrix, double length, double radius)
        {
            var mesh = GALVENO.EyeshotAdapter.GraphlorlaNexFactory.CreateCylinder(radius, length, 12);
            
            mesh.TransformBy(matrix.Origin, matrix.AxisX, matrix.AxisY, matrix.AxisZ);

            return mesh;
        }

        /// <summary>
        /// Moves the offset into the member frame, raises it by the outline height along local Z,
        /// shifts it along local Y by the section minimum X, and converts it back. Example: minimum
        /// X -0.1 and height 0.2 add (0, -0.1, 0.2) in local coordinates. The cylinder origin is
        /// the restraint frame origin plus the result.
        /// </summary>
        private static IEntity CreateLeftRestraint(IPoint3D offset, Matrix44 matrix, double length, double radius, Matrix44 member1DMatrix, IPoint3D minimumPoint, double ZLcsPos)
        {
            if (member1DMatrix == null || offset == null || matrix == null)
            {
                return null;
            }

            offset = member1DMatrix.TransformToLCS(offset);
            offset.Z += ZLcsPos;
            offset.Y += minimumPoint.X;
            offset = member1DMatrix.TransformToGCS(offset);

            return CreateRestraint(new Matrix44(
                GALVENO.Geometry3D.GeomOperation.Add(matrix.Origin, offset),
                matrix.AxisX, matrix.AxisY), length, radius);
        }

        /// <summary>
        /// Like the left side, but shifted along local Y to the section maximum X plus the cylinder
        /// length; e.g. maximum X 0.1 and length 0.5 give a shift of 0.6.
        /// </summary>
        private static IEntity CreateRightRestraint(IPoint3D offset, Matrix44 matrix, double length, double radius, Matrix44 member1DMatrix, IPoint3D minimumPoint, IPoint3D maximumPoint, double ZLcsPos)
        {
            if (member1DMatrix == null || offset == null || matrix == null)
            {
                return null;
            }

            offset = member1DMatrix.TransformToLCS(offset);
            offset.Z += ZLcsPos;
            offset.Y += maximumPoint.X + length;
            offset = member1DMatrix.TransformToGCS(offset);

            return CreateRestraint(new Matrix44(
                GALVENO.Geometry3D.GeomOperation.Add(matrix.Origin, offset),
                matrix.AxisX, matrix.AxisY), length, radius);
        }

        /// <summary>
        /// Gets the points of the edges of the material
        /// </summary>
        /// <param name="member">Source member</param>
        /// <param name="topEdges">Top edge</param>
        /// <param name="bottomEdges">Bottom edge</param>
        public void GetOutlineEdges(IMember1D member, out IList<Point> topEdges, out IList<Point> bottomEdges)
        {
            // A default WPF Matrix is the identity, so the transforms below leave the points
            // unchanged.
            System.Windows.Media.Matrix yzCoordinates = new System.Windows.Media.Matrix();
            topEdges = new List<Point>();
            bottomEdges = new List<Point>();
            // With no member or geometry both edges stay empty, and GetOutlinePoint then returns
            // (0, 0).
            if (member == null || member.Geometry == null)
            {
                return;
            }

            // The cache is filled first, so every lookup below finds its section.
            this.CreateEdges(member);
            double xPosition = 0;

            // Each element adds points at its start and, after advancing by its length, at its
            // end. Their heights are the section's highest and lowest edge plus the Z
            // eccentricity. Example: elements of length 2 and 3 with edges from -0.1 to 0.1 give
            // top points (0, 0.1), (2, 0.1), (2, 0.1), (5, 0.1), so joints repeat an X and the
            // outline can step where the section changes.
            foreach (IElement1D elem in member.Elements1D)
            {
                double elementLength = GeomOperation.GetLength(elem.LineSegment);
                IList<double> values = null;
                if (cssEdges.TryGetValue(elem.CrossSectionBegin, out values))
                {
                    double eccentricZ = 0.0;

                    eccentricZ = elem.EccentricityBegin.Z;

                    Point newMaxTmp = new Point(xPosition, values.Max() + eccentricZ);
                    Point newMinTmp = new Point(xPosition, values.Min() + eccentricZ);

                    Point newMax = yzCoordinates.Transform(newMaxTmp);
                    Point newMin = yzCoordinates.Transform(newMinTmp);

                    topEdges.Add(newMax);
                    bottomEdges.Add(newMin);

                    xPosition += elementLength;

                    values = null;
                    if (cssEdges.TryGetValue(elem.CrossSectionEnd, out values))
                    {
                        eccentricZ = 0.0;

                        eccentricZ = elem.EccentricityEnd.Z;

                        newMax = yzCoordinates.Transform(new Point(xPosition, values.Max() + eccentricZ));
                        newMin = yzCoordinates.Transform(new Point(xPosition, values.Min() + eccentricZ));
                        topEdges.Add(newMax);
                        bottomEdges.Add(newMin);
                    }
                }
            }
        }

        /// <summary>
        /// Computes edge heights only for sections not yet cached, for both the begin and end
        /// section of each element; a section at both ends is computed once.
        /// </summary>
        private void CreateEdges(IMember1D member)
        {
            // Edges are cached; later members add their missing sections to this dictionary.
            if (cssEdges == null)
            {
                cssEdges = new Dictionary<ICrossSection, IList<double>>();
            }
            foreach (IElement1D elem in member.Elements1D)
            {
                ICrossSection css = elem.CrossSectionBegin;
                IList<double> values = null;
                if (!cssEdges.TryGetValue(css, out values))
                {
                    values = GetEdges(css);
                    cssEdges.Add(css, values);
                }

                css = elem.CrossSectionEnd;
                values = null;
                if (!cssEdges.TryGetValue(css, out values))
                {
                    values = GetEdges(css);
                    cssEdges.Add(css, values);
                }
            }
        }

        /// <summary>
        /// Gets members edges position
        /// </summary>
        /// <param name="css">Cross section</param>
        /// <returns>Edges position</returns>
        private IList<double> GetEdges(ICrossSection css)
        {
            // Collects the Y of every outline vertex of every component, plus the bounding bottom
            // and top of circular and parabolic arcs, whose extremes can lie between their end
            // points.
            IList<double> result = new List<double>();
            foreach (ICssComponent cmp in css.Components.Items)
            {
                Geometry2D.IdaComPoint2D startPoint = cmp.Geometry.Outline.StartPoint;

                result.Add(startPoint.Y);
                Point localPoint = (Point)startPoint;
                foreach (Geometry2D.ISegment2D seg in cmp.Geometry.Outline.Segments)
                {
                    result.Add(seg.EndPoint.Y);
                    if (seg is Geometry2D.CircularArcSegment2D || seg is Geometry2D.ParabolicArcSegment2D)
                    {
                        // GetBounds takes the preceding point because a segment holds only its end
                        // point; localPoint then moves to this end for the next segment.
                        var s = seg.GetBounds(ref localPoint);
                        result.Add(s.Bottom);
                        result.Add(s.Top);
                    }

                    localPoint = (Point)seg.EndPoint;
                }
            }

            DoubleEqualityComparer comparer = new DoubleEqualityComparer() { Tolerance = 0.0001 };
            // Values within 0.0001 of one already kept are dropped and the rest are sorted
            // ascending; callers use only Max and Min.
            return result.Distinct(comparer).OrderBy(p => p).ToList();
        }

        /// <summary>
        /// Interpolates the outline height linearly at the given distance, between the last point
        /// before it and the first point at or after it. Example: points (0, 0.1) and (3, 0.4) at
        /// distance 1.5 give scale 0.5 and height 0.25. Past the last point it returns that point,
        /// and an empty outline gives (0, 0).
        /// </summary>
        private static Point GetOutlinePoint(double Xposition, IList<Point> outlinePart)
        {
            var oPoint = new Point(0, 0);
            bool bFirst = true;
            foreach (Point p in outlinePart)
            {
                if (bFirst)
                {
                    oPoint = p;
                    bFirst = false;
                }

                if (p.X >= Xposition)
                {
                    // The 1e-16 floor avoids dividing by zero when both points share an X, as at
                    // element joints or at the first point.
                    double denom = System.Math.Max(System.Math.Abs(p.X - oPoint.X), 1e-16);

                    double scale = System.Math.Abs(Xposition - oPoint.X) / denom;
                    double y = scale * (p.Y - oPoint.Y) + oPoint.Y;
                    return new Point(Xposition, y);
                }

                oPoint = p;
            }

            return oPoint;
        }
    }
}
