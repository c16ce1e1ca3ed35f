/*
 * Turns anchoring parameters into fastener grids of anchors or bolts for a connection. CreateGrid
 * computes hole positions on concentric circles, either from explicit angles or from a per-ring
 * count of evenly spaced holes, and hands them to BuildGridFromPoints. The two
 * BuildGridFromNestedLists overloads leave connector placement to AddConnectorsAlongPath instead.
 * Every builder creates an AnchorGrid or BoltGrid depending on isAnchor and takes the next
 * gridCounter value as its Id. It then attaches the parameters' plates and anchoring and registers
 * the grid in Connection.FastenerGrids under that Id.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SyneLin.Connections.Model
{
    public partial class ConnectionFactory : IConnectionFactory
    {
        #region Private fields

        /// <summary>
        /// Tolerance, in the same radian units as the ring angle, used when checking whether the
        /// accumulated angle has reached a full turn.
        /// </summary>
        private const double angleTolerance = 0.001;

        /// <summary>
        /// Incremented before each grid is built, so Ids start at 1 and differ for every grid this
        /// factory instance builds; the Id is the key used in Connection.FastenerGrids.
        /// </summary>
        private int gridCounter;

        #endregion

        #region Private methods

        /// <summary>
        /// Create instance of <see cref="FastenerGrid"/> with holes placed on circles.
        /// </summary>
        /// <param name="context"><see cref="IScriptExecutionContext"/></param>
        /// <param name="plate">Parent plate</param>
        /// <param name="isAnchor">True is anchor required. False is bolt required.</param>
        private IFastenerGrid CreateGrid(IScriptExecutionContext context, IPlate plate, IConnectorGridParam param, IMatrix44 location, bool isAnchor)
        {
            var anchoring = param.Anchoring();

            // Radial distances are copied so the angles branch can deduplicate them without
            // touching the parameters; each value is the radius of one ring of holes.
            List<double> distances = new List<double>();

            if (anchoring.RadialDistances().Any())
            {
                foreach (var item in anchoring.RadialDistances())
                {
                    distances.Add(item);
                }
            }

            //Local
            List<Point> holes = new List<Point>();

            // A non-empty angle string takes precedence over CircleGridSpacing; if neither is
            // given, holes stays empty and the grid is built without connectors.
            if (!string.IsNullOrEmpty(anchoring.Angles()))
            {
                var angles = new List<double>();
                // Parsed values go straight into Math.Sin and Math.Cos, so they are used as
                // radians.
                foreach (var value in ConversionUtils.SplitValues(anchoring.Angles(), null))
                    angles.Add(ConversionUtils.ParseDouble(value, 1d, null));

                // remove duplicates
                angles = angles.Distinct().ToList();
                distances = distances.Distinct().ToList();

                // Every ring gets every angle, so 2 radii and 3 angles give 6 holes.
                for (int i = 0; i < distances.Count; i++)
                {
                    var radius = distances[i];
                    for (int j = 0; j < angles.Count; j++)
                    {
                        var angle = angles[j];
                        // Angles are measured from the local Y axis towards X: radius 100 at angle
                        // 0 gives (0, 100), and at π/2 it gives (100, 0).
                        double x = Math.Sin(angle) * radius;
                        double y = Math.Cos(angle) * radius;

                        // Offsetting a default Point from the origin yields exactly (x, y).
                        Point p = new Point();
                        p.Offset(x, y);
                        holes.Add(p);
                    }
                }
            }
            else if (anchoring.CircleGridSpacing().Any())
            {
                var angular = new List<int>();
                foreach (var group in anchoring.CircleGridSpacing())
                    angular.Add(group);

                var groupCount = angular.Count;

                var groupId = 0;

                for (int r = 0; r < distances.Count; r++)
                {
                    double item = distances[r];
                    if (groupCount != 0)
                    {
                        // Ring r uses count r while counts remain; later rings keep the last
                        // groupId, so counts [8, 4] with three radii give 8, 4 and 4 holes.
                        // Distances are not deduplicated in this branch, so a repeated radius adds
                        // its holes again.
                        if (r < groupCount)
                            groupId = r;

                        var count = angular[groupId];

                        double angle = 0;
                        // Holes are evenly spaced starting at angle 0 on the +Y axis; count 4 at
                        // radius 50 gives about (0,50), (50,0), (0,-50), (-50,0). A zero or
                        // negative count runs the loop zero times, so that ring adds no holes.
                        var angularStep = 2 * Math.PI / count;
                        for (int i = 0; i < count; i++)
                        {
                            Point p = new Point();
                            p.Offset(Math.Sin(angle) * item, Math.Cos(angle) * item);

                            angle += angularStep;

                            holes.Add(p);

                            // Stops placing holes once the accumulated angle reaches a full turn
                            // within angleTolerance; with a positive count this coincides with the
                            // last hole.
                            if (ComparisonUtils.GreaterOrEqual(angle, Math.PI * 2, angleTolerance))
                                break;
                        }
                    }
                }
            }

            var fastenerGrid = BuildGridFromPoints(plate, param, location, holes, isAnchor);
            // The owner is set after BuildGridFromPoints has already registered the grid.
            fastenerGrid.Owner = context.Owner;
            return fastenerGrid;
        }

        /// <summary>
        /// Create instance of <see cref="FastenerGrid"/> with connectors added along the given values.
        /// </summary>
        /// <param name="isAnchor">True is anchor required. False is bolt required.</param>
        private FastenerGrid BuildGridFromNestedLists(IPlate plate, IConnectorGridParam parameters, IMatrix44 location, List<double> dxDy, List<double> distances, bool isAnchor)
        {
            var anchoring = parameters.Anchoring();
            // Pre-increment gives this grid a new Id before it is registered below.
            var id = ++gridCounter;
            FastenerGrid fastenerGrid;

            // Anchors take Grade and AnchorDiameter from the anchoring; bolts take BoltGrade and
            // get no diameter here.
            if (isAnchor)
            {
                fastenerGrid = new AnchorGrid(location, anchoring.Connector(), anchoring.YTimesBtConstant)
                {
                    Grade = anchoring.Grade(),
                    AnchorDiameter = anchoring.AnchorDiameter(),
                    Id = id
                };
            }
            else
            {
                fastenerGrid = new BoltGrid(location, anchoring.Connector(), anchoring.YTimesBtConstant)
                {
                    Grade = anchoring.BoltGrade(),
                    Id = id
                };
            }

            // Placement from the offset list and distances is done entirely by
            // AddConnectorsAlongPath on this grid.
            AddConnectorsAlongPath(fastenerGrid, anchoring, dxDy, distances, isAnchor);

            // Each plate in the parameters becomes a connected part; registration comes last, so
            // the grid is stored with its connectors, parts and anchoring already set.
            fastenerGrid.ConnectedParts = parameters.Plates().Select(item => new FastenerGridPart(item)).ToArray();
            fastenerGrid.Anchoring = anchoring;
            Connection.FastenerGrids.Add(fastenerGrid.Id, fastenerGrid);

            return fastenerGrid;
        }

        /// <summary>
        /// Create instance of <see cref="FastenerGrid"/> with connectors added for each pair of the nested lists.
        /// </summary>
        /// <param name="isAnchor">True is anchor required. False is bolt required.</param>
        private FastenerGrid BuildGridFromNestedLists(IPlate plate, IConnectorGridParam parameters, IMatrix44 location, List<List<double>> dxDyMatrix, List<List<double>> radialDistances, bool isAnchor)
        {
            var anchoring = parameters.Anchoring();
            var id = ++gridCounter;
            FastenerGrid fastenerGrid;

            if (isAnchor)
            {
                fastenerGrid = new AnchorGrid(location, anchoring.Connector(), anchoring.YTimesBtConstant)
                {
                    Grade = anchoring.Grade(),
                    AnchorDiameter = anchoring.AnchorDiameter(),
                    Id = id
                };
            }
            else
            {
                fastenerGrid = new BoltGrid(location, anchoring.Connector(), anchoring.YTimesBtConstant)
                {
                    Grade = anchoring.BoltGrade(),
                    Id = id
                };
            }

            // Every offset list is paired with every distance list, so m offset lists and n
            // distance lists give m × n calls adding connectors to the same grid; if either list
            // is empty, none are added.
            foreach (var ydx in dxDyMatrix)
            {
                foreach (var rds in radialDistances)
                {
                    AddConnectorsAlongPath(fastenerGrid, anchoring, ydx, rds, isAnchor);
                }
            }

            fastenerGrid.ConnectedParts = parameters.Plates().Select(item => new FastenerGridPart(item)).ToArray();
            fastenerGrid.Anchoring = anchoring;
            Connection.FastenerGrids.Add(fastenerGrid.Id, fastenerGrid);

            return fastenerGrid;
        }

        /// <summary>
        /// Builds a grid with one connector per given point, passing the grid's Location and the
        /// point's X and Y as the connector's position.
        /// </summary>
        private FastenerGrid BuildGridFromPoints(IPlate plate, IConnectorGridParam parameters, IMatrix44 location, List<Point> points, bool isAnchor)
        {
            var anchoring = parameters.Anchoring();
            var id = ++gridCounter;
            FastenerGrid fastenerGrid;

            if (isAnchor)
            {
                fastenerGrid = new AnchorGrid(location, anchoring.Connector(), anchoring.YTimesBtConstant)
                {
                    Grade = anchoring.Grade(),
                    AnchorDiameter = anchoring.AnchorDiameter(),
                    Id = id
                };

            }
            else
            {
                fastenerGrid = new BoltGrid(location, anchoring.Connector(), anchoring.YTimesBtConstant)
                {
                    Grade = anchoring.BoltGrade(),
                    Id = id
                };
            }

            foreach (var p in points)
            {
                ConnectorBase connector;
                if (isAnchor)
                    connector = ConnectorBuilder.CreateAnchor(1, fastenerGrid.Location, p.X, p.Y);
                else
                    connector = ConnectorBuilder.CreateBolt(1, fastenerGrid.Location, p.X, p.Y);

                // Every connector gets the same edge setting from the anchoring.
                connector.Edge = anchoring.Edge();
                fastenerGrid.Connectors.Add(connector);
            }

            fastenerGrid.ConnectedParts = parameters.Plates().Select(item => new FastenerGridPart(item)).ToArray();
            fastenerGrid.Anchoring = anchoring;
            Connection.FastenerGrids.Add(fastenerGrid.Id, fastenerGrid);
            return fastenerGrid;
        }

        #endregion
    }
}
