/*
 * Computes the plane for a stiffener plate on a connected beam and builds the plate with its
 * welds. ComputeStiffenerPlane collects corner points from the outlines of the beam's plates, then
 * spans a plane through three of them that do not lie on one line. If it cannot, it falls back to
 * a rotated plate plane. CreateStiffenerPlate offsets the beam outline, builds a configured
 * template plate, and welds it to each plate that the offset reports.
 */
namespace SyneLin.Connections.Commands
{
    using GALVENO;
    using GALVENO.Geometry3D;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media.Media3D;

    public sealed partial class StiffenerCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Falls back to the default plane when there is at most one plate, fewer than three
        /// distinct points, or every point lies on the line through the first two.
        /// </summary>
        private static Plane3D ComputeStiffenerPlane(IConnectedBeam contextObject)
        {
            var defaultFunc = new Func<Plane3D>(() =>
            {
                var geometryPlane = contextObject.GetPlate(1).GetGeometry();
                // Default: plate 1's plane rotated about its own normal by pi/6, which is 30
                // degrees.
                return geometryPlane.Origin.CreatePlaneByNormal(geometryPlane.Normal).RotateRad(geometryPlane.Normal, Math.PI / 6);
            });

            var plates = contextObject.GetPlates();
            if (plates.Count <= 1)
            {
                return defaultFunc();
            }

            var middlePoint = contextObject.GetGeometry().DivMidPoint(0.5).ToPoint3D();
            var contextLine = contextObject.GetStraightLine();
            // The plane passes through the beam's midpoint and is normal to the beam axis, so it
            // splits the plate edges into two sides.
            var contextPlane = middlePoint.CreatePlaneByNormal(contextLine.Direction);

            var comparePoint = plates.First().GetGeometry().Outline.GetSegment(1).GetStartPoint();
            Func<ISegment3D, IPoint3D> startPointFunction;
            Func<ISegment3D, IPoint3D> endPointFunction;
            // A negative side test swaps the picks, so segment 1 gives its end point and segment 3
            // gives its start point.
            if (contextPlane.Intersects(comparePoint) < 0)
            {
                startPointFunction = new Func<ISegment3D, IPoint3D>(x => x.GetEndPoint());
                endPointFunction = new Func<ISegment3D, IPoint3D>(x => x.GetStartPoint());
            }
            else
            {
                startPointFunction = new Func<ISegment3D, IPoint3D>(x => x.GetStartPoint());
                endPointFunction = new Func<ISegment3D, IPoint3D>(x => x.GetEndPoint());
            }

            var maxVectorsCandidates = new List<Tuple<double, IPoint3D>>();

            // Each plate adds two candidates: one end of outline segment 1 and one end of segment
            // 3.
            foreach (var plate in plates)
            {
                var segment1 = plate.GetGeometry().Outline.GetSegment(1);
                var middle1 = contextPlane.Intersects(segment1 as ILineSegment3D);
                var point1 = startPointFunction(segment1);
                var derection1 = middle1 - point1.ToPoint3D();
                var value1 = derection1.Length;
                maxVectorsCandidates.Add(Tuple.Create(value1, point1));

                var segment2 = plate.GetGeometry().Outline.GetSegment(3);
                var middle2 = contextPlane.Intersects(segment2 as ILineSegment3D);
                var point2 = endPointFunction(segment2);
                var derection2 = middle2 - point2.ToPoint3D();
                var value2 = derection2.Length;

                maxVectorsCandidates.Add(Tuple.Create(value2, point2));
            }

            // Points that compare equal as Point3D are kept once, so two plates sharing a corner
            // give three points instead of four.
            var outputToFastenPoint = maxVectorsCandidates
                .Distinct((first, second) => first.Item2.ToPoint3D() == second.Item2.ToPoint3D())
                .Select(x => x.Item2)
                .ToArray();

            if (outputToFastenPoint.Length < 3)
            {
                return defaultFunc();
            }

            var temp = new LineSegment3D(outputToFastenPoint[0], outputToFastenPoint[1]);

            var distance = 0.0;
            // Scans from the last point back to index 2. The first point found off the line
            // through points 0 and 1, within a tolerance of 0.0001, fixes the plane.
            for (int i = outputToFastenPoint.Length - 1; i >= 2; i--)
            {
                var res = temp.DoesPass(outputToFastenPoint[i], ref distance, 0.0001, 0.0001, false);
                if (!res)
                {
                    return outputToFastenPoint[0].ToPoint3D().GetPlatePlane(outputToFastenPoint[1].ToPoint3D(), outputToFastenPoint[i].ToPoint3D());
                }
            }

            return defaultFunc();
        }

        private static IPlate CreateStiffenerPlate(Matrix44 rotation, StiffenerContext context)
        {
            // The offset uses the stiffener thickness and also returns, through the out parameter,
            // the plates to weld with their indices.
            var outline = PlateTools.TransformPolyLine(OffsetBeamOutline(context.Beam, context.Geometry.Thickness, rotation, out var plates), rotation);
            var tPlate = PlateTools.ConstructTemplatePlate(context.Material.ToConnectionMaterial(), context.Connection);
            PlateTools.UpdateThickness(tPlate, context.Geometry);
            PlateTools.UpdateType(tPlate, ConnectionPartType.StiffenerOrRibPlate);
            PlateTools.ProjectPointsToPlane(tPlate, rotation);
            PlateTools.UpdateName(tPlate, context.Name);
            PlateTools.UpdateMaterial(tPlate, context.PlateMaterial);
            // The outline is assigned only after the template has been projected and configured.
            tPlate.GetGeometry().Outline = outline;

            foreach (var (plate, index) in plates)
            {
                // One weld lookup is made per reported plate, passing the stiffener geometry id
                // and that plate's index.
                IList<IWeld> welds = WeldTools.GetWeldFromExistingConnection(context.Connection, context.Material, tPlate, plate, context.Geometry.Id, new[] { index }, false);
            }

            return tPlate;
        }
    }
}
