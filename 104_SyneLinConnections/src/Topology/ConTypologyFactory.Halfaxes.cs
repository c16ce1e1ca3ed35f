/*
 * Helpers that sort the beams meeting at a connection node onto halfaxes. CreateClassifiedBeam
 * wraps a connected beam and shifts its axis by its eccentricity. Other members measure angles
 * between beam directions and reference vectors, or project a direction onto a plane.
 * TryAddAlignedBeam appends (beam, halfaxis, flag) tuples, the same shape ChooseHalfaxis reads to
 * settle on one halfaxis. No instance state is shared here beyond the angle constants the
 * comparisons use.
 */
using SyneLin.OpenModel;
using GALVENO;
using SyneLin.OpenModel.CrossSection;
using SyneLin.Connections.Connection;
using SyneLin.Connections.Model;
using PrideZa.BIM.Common;
using System;
using System.Collections.Generic;
using CI.Math;
using CI.Exception;
using System.Windows;
using System.Linq;
using GALVENO.Geometry3D;
using CI.Material;
using Media3D = System.Windows.Media.Media3D;

namespace SyneLin.Connections.Topology;

public partial class ConTypologyFactory
{
    private ClassifiedBeam? FindClosestBeam(IEnumerable<ClassifiedBeam> classifiedBeams)
    {
        // The query is lazy, so both the sorter and FirstOrDefault below enumerate the input
        // again.
        var items = classifiedBeams.Select(b => ((Member)b, (b.Connections?.Any() ?? false)));

        // The seed node's member is the first beam's member. With no beams, FirstOrDefault yields
        // a default tuple, so that member is null.
        var bestItem = ItemsSorter.SelectBestTuple(items, new ItemsSorter.SortNode(0, new Point3D(0, 0, 0), new GALVENO.Common.BoundingBox3D(), items.FirstOrDefault().Item1));

        return bestItem.Item1?.Item as ClassifiedBeam;
    }

    private void AccumulateBeamAngles(List<ClassifiedBeam> nodeBeams, ref (Vector3D zDir, double numOfBeamsFittingPlane) z)
    {
        for (int i = 0; i < nodeBeams?.Count; i++)
        {
            StraightLine line = nodeBeams[i].AxisLine;
            Vector3D lineDir = new Vector3D(line.Direction);

            // Rounding to 9 decimals keeps a dot product that drifts just past ±1 from making Acos
            // return NaN.
            double angle = Math.Acos(Math.Round(z.zDir | lineDir, 9));
            // Only beams at Angle85Degrees to the reference direction, within 1e-10, are counted.
            // With a null list the lifted comparison is false, so the loop does not run.
            if (Numerical.AreEqual(angle, Angle85Degrees, 1e-10))
            {
                z.numOfBeamsFittingPlane++;
            }
        }
    }

    private Halfaxis ChooseHalfaxis(List<(ClassifiedBeam Beam, Halfaxis HalfAxis, bool desired)> items)
    {
        // A null or empty list returns NotSpecified.
        var halfAxisinDirection = Halfaxis.NotSpecified;
        if (items != null)
        {
            if (items.Count()>0)
            {
                var halfaxisMaxArea = (
                  from i in items
                  select new{
                    i.Beam,
                    rect = i.Beam.StructuralElement.CrossSection.GetRect()
                }).Select(x => new { item = x, area = x.rect.Width * x.rect.Height }
                                );

               // This is the beam with the largest bounding-rectangle area, width times height.
               // MaxBy keeps the first beam on ties, and it is the fallback whenever the desired
               // flags do not decide.
               var halfaxis = halfaxisMaxArea.MaxBy(m => m.area );

                var halfaxisDesired = items.Where(t => t.desired).ToList();
                if (halfaxisDesired.Count() == 0)
                {
                    // Find returns the first tuple for that beam, so its halfaxis is used even if
                    // the beam appears again.
                    halfAxisinDirection = items.Find(f => f.Beam == halfaxis.item.Beam).HalfAxis;
                }

                if (halfaxisDesired.Count() == 1)
                {
                    var item = halfaxisDesired.ElementAt(0);
                    halfAxisinDirection = item.HalfAxis;
                }
                else 
                {
                    // when there is at least on hafaxis with multiple beams we need to compare the desidred beams
                    if (halfaxisDesired.Count() > 1)
                    {
                        // compare halfaxis
                        var halfaxisGroupCount = halfaxisDesired.Select(m => m.HalfAxis).GroupBy(g => g).Select(s => new { halfaxis = s.Key, count = s.Count() }).OrderByDescending(o => o.count);
                        // The groups are ordered by count, so first and last are the largest and
                        // smallest group sizes. When they differ, one halfaxis holds more desired
                        // beams and wins outright.
                        var countFirst = halfaxisGroupCount.First().count;
                        var countLast = halfaxisGroupCount.Last().count;
                        if (countFirst != countLast)
                        {
                            halfAxisinDirection = halfaxisGroupCount.First().halfaxis;
                        }
                        else
                        {
                            // This branch runs when every halfaxis holds the same number of
                            // desired beams. The tie is broken by how many beams of any kind lie
                            // on each of those halfaxes.
                            List<(Halfaxis halfaxis, int count)> itemHalfaxisCount = new List<(Halfaxis halfaxis, int count)>();

                            // compare desired beams
                            // beam on halfaxis
                            foreach (var item in halfaxisDesired)
                            {
                                var halfaxisSelToDesireBeam = items.Where(w => w.HalfAxis == item.HalfAxis);
                                if (halfaxisSelToDesireBeam is not null)
                                {
                                    // There is one entry per desired beam, not per halfaxis, so a
                                    // halfaxis can appear more than once with the same count.
                                    itemHalfaxisCount.Add((item.HalfAxis, halfaxisSelToDesireBeam.Count()));
                                }
                            }

                            itemHalfaxisCount = itemHalfaxisCount.OrderByDescending(o => o.count).ToList();

                            // Suppose desired beams lie on X and Y, X carries 3 beams in total and
                            // Y carries 1. The list becomes [(X,3),(Y,1)]; the counts differ, so X
                            // is chosen. If the counts were equal, the largest-area beam's
                            // halfaxis would be used instead.
                            if (itemHalfaxisCount.Count() > 1 && itemHalfaxisCount[0].count == itemHalfaxisCount.Last().count)
                            {
                                halfAxisinDirection = items.Find(f => f.Beam == halfaxis.item.Beam).HalfAxis;
                            }
                            else
                            {
                                halfAxisinDirection = itemHalfaxisCount[0].halfaxis;
                            }
                        }
                    }
                }
            }
        }
        return halfAxisinDirection;
    }




private bool TryAddAlignedBeam(ClassifiedBeam ClassifiedBeam, Vector3D mainAxis, IPolyLine3D polyBeam, List<(Halfaxis halfaxis, Vector3D dir)> result3, ref List<(ClassifiedBeam member, Halfaxis axis, bool desired)> orientation)
    {
        var dirBeam = new Vector3D(polyBeam[0].ToVector3D());
        var dir2 = new Vector3D(ClassifiedBeam.StructuralElement.GetAxisPolyline()[0].ToVector3D());

        bool fittingPlane = false;
        // Both vectors come from the first points of the polylines, treated as vectors.
        var angle = Math.Acos(Math.Round(dirBeam | dir2, 9));

        // An obtuse angle is folded back to its acute supplement, so a member pointing the
        // opposite way is judged like one pointing the same way, exactly PI included.
        if (angle.IsGreater(Math.PI / 2, 1e-10))
        {
            angle = Math.PI - angle;
        }

        // For example, a dot product of -0.5 gives 120°, which folds to 60°, so the difference to
        // a right angle is 30°.
        double diffToDegree90 = Math.PI / 2 - angle;

        // The flag is set only when the folded angle is within Angle10Degrees of a right angle.
        if (diffToDegree90.IsLesser(Angle10Degrees, 1e-6))
        {
            fittingPlane = true;
        }

        bool addedHalfaxisOnDirection = false;
        for (int i = 0; i < result3?.Count; i++)
        {
            var dirHalfaxisOnDirection = result3[i].dir;
            // The test compares mainAxis with each halfaxis direction, not with the beam
            // direction.
            var angle2 = Math.Acos(Math.Round(mainAxis | dirHalfaxisOnDirection, 9));
            if (angle2.IsLesser(Angle10Degrees, 1e-06))
            {
                // At most one entry is added, for the first matching halfaxis. It carries the
                // plane flag computed above.
                orientation.Add((ClassifiedBeam, result3[i].halfaxis, fittingPlane));
                addedHalfaxisOnDirection = true;
                break;
            }
        }

        return addedHalfaxisOnDirection;
    }

    private string FormatHalfaxisVectors(List<(Halfaxis halfaxis, Vector3D dir)> result2)
    {
        string res = String.Empty;
        if (result2 != null)
        {
            foreach (var item in result2)
            {
                var bc = item.halfaxis;
                var x = item.dir;
                // Each entry adds its halfaxis name and X, Y, Z components through the resource
                // format. A null list gives an empty string.
                var r2 = string.Format(ConTypologyStr.HalfAxisXYZ_r, bc, x.X, x.Y, x.Z);
                res = res + r2;
            }
        }
        return res;
    }

    private StraightLine GetBeamAxis(ClassifiedBeam ecB)
    {
        // A temporary model beam is filled from the classified beam's source, so its axis line can
        // be computed.
        SyneLin.Connections.Model.ConnectedBeam conB = new SyneLin.Connections.Model.ConnectedBeam(null);
        conB.SetFromClassifiedBeam(ecB.ConnectedBeam);
        return conB.GetAxisStraightLine();
    }

    private Vector3D ProjectBeamDirection(Plane3D plane, ClassifiedBeam axisBeam)
    {
        Media3D.Point3D p = new Vector3D(axisBeam.AxisLine.Direction).ToPoint3D();
        // The direction is taken as a point, and a line runs from it along the plane normal.
        StraightLine lineTemp = new StraightLine() { Point = p, Direction = plane.Normal };
        //return line with intersect to plane
        Vector3D intersectLine = new Vector3D(plane.IntersectWith(ref lineTemp));
        // The intersection is the foot of the perpendicular from that point. Taken as a vector and
        // normalized, it is the beam direction's unit projection only when the plane passes
        // through the origin.
        return intersectLine.GetNormalized();
    }

    private ClassifiedBeam CreateClassifiedBeam(SyneLin.Connections.Model.IConnectedBeam beam)
    {
        var axisaxisEccentricity = beam.GetAxisEccentricity();
        IPolyLine3D geomAxisPoly = new PolyLine3D(beam.GetAxisPolyline());
        // The YY, ZZ and YZ components are used directly as a global offset. Only DX, DY and DZ
        // below pass through the local coordinate system.
        Media3D.Vector3D ecc = new Media3D.Vector3D(axisaxisEccentricity.YY, axisaxisEccentricity.ZZ, axisaxisEccentricity.YZ);
        var voffset = new Media3D.Vector3D(axisaxisEccentricity.DX, axisaxisEccentricity.DY, axisaxisEccentricity.DZ);
        ecc = ecc + beam.LocalCoordinateSystem.Transform(voffset);

        // An offset shorter than 1e-9 is ignored, so the axis is left untouched.
        if (!(Numerical.EqualsZero(ecc.Length, 1E-09)))
        {
            geomAxisPoly.Translate(ecc);
        }

        ClassifiedBeam bm = new ClassifiedBeam(beam);

        // The shifted polyline replaces the beam's own axis, so later angle checks use the
        // eccentric position.
        bm.SetOwnAxis(geomAxisPoly);
        return bm;
    }
}
