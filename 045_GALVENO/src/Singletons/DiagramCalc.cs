/*
 * Collects, for one rotation angle, limiting points of cross-section components in a plane whose
 * horizontal axis is a point's projection onto a rotated direction and whose vertical axis is a
 * strain limit reduced by the strain already present at that point. A caller builds a
 * LimitingPointContext for the angle, passes each component to LimitingPointBuilder.Process, then
 * reads the context's point lists and bounds. Process goes through one lazily created shared
 * builder and a static dispatcher that routes each component to a typed ProcessComponent overload.
 * DiagramPointAngleComparer separately orders diagram points by their signed distance from a given
 * internal force along a search direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using GALVENO.Common;
using GALVENO.Geometry2D;
using static GALVENO.Geometry2D.RegionProjection;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.Diagnostics;
using CI.Math;
using GALVENO;

namespace Singletons
{
    /// <summary>
    /// Orders diagram points by their signed distance from an internal force (N, My, Mz) along a
    /// direction, so points behind the force sort before points ahead of it.
    /// </summary>
    class DiagramPointAngleComparer : IComparer<DiagramPointClass>
    {
        /// <summary>
        /// Used both for the sign test on the dot product and for treating two distances as equal.
        /// </summary>
        private const double Tolerance = 1e-6;

        private readonly InternalForce internalForce;
        /// <summary>
        /// Holds a copy taken in the constructor, so later changes to the caller's vector passed by
        /// ref do not change the ordering.
        /// </summary>
        private Vector3D direction;

        internal DiagramPointAngleComparer(InternalForce internalForce, ref Vector3D direction)
        {
            this.internalForce = internalForce;
            this.direction = direction;
        }

        /// <summary>
        /// Worked example: force (0,0,0), direction (1,0,0), lhs at (3,4,0) gives delta (3,4,0),
        /// dot 3 so dist1 = +5; rhs at (-1,0,0) gives dot -1 so dist2 = -1; dist1 &gt; dist2
        /// returns 1, so rhs sorts first.
        /// </summary>
        public int Compare(DiagramPointClass lhs, DiagramPointClass rhs)
        {

            // distance between the point of compression resultants residual and the intersection point of diagram with the line
            var lhsDelta = new Vector3D(lhs.DiagramPoint.Forces.Fx - internalForce.N, lhs.DiagramPoint.Forces.My - internalForce.My, lhs.DiagramPoint.Forces.Mz - internalForce.Mz);
            var rhsDelta = new Vector3D(rhs.DiagramPoint.Forces.Fx - internalForce.N, rhs.DiagramPoint.Forces.My - internalForce.My, rhs.DiagramPoint.Forces.Mz - internalForce.Mz);

            // The length carries the magnitude and the dot product only the sign; a dot product
            // within tolerance of zero counts as positive, so a point sideways to the direction
            // gets a positive distance.
            var lhsSign = Vector3D.DotProduct(lhsDelta, direction).IsGreaterOrEqual(0, Tolerance) ? 1 : -1;
            var dist1 = lhsSign * lhsDelta.Length;
            var rhsSign = Vector3D.DotProduct(rhsDelta, direction).IsGreaterOrEqual(0, Tolerance) ? 1 : -1;
            var dist2 = rhsSign * rhsDelta.Length;

            // Distances within 1e-6 of each other compare as equal, so a sort keeps no defined
            // order between them.
            if (dist1.IsEqual(dist2, Tolerance))
            {
                return 0;
            }

            return dist1 < dist2 ? -1 : 1;
        }
    }


    /// <summary>
    /// Turns each cross-section component into limiting points in the (projection, strain) plane
    /// and appends them to a LimitingPointContext; it keeps no per-call state of its own, so all
    /// results live in the context.
    /// </summary>
    class LimitingPointBuilder
    {
        private readonly PrideZa.Diagnostics.IIdeaLogger logger;
        

        /// <summary>
        /// Lazy&lt;T&gt; without a factory creates the single shared instance through the public
        /// parameterless constructor on first use of Process.
        /// </summary>
        private static readonly Lazy<LimitingPointBuilder> instance = new Lazy<LimitingPointBuilder>();

        /// <summary>
        /// multimethod for dispatching specific type of geometry component
        /// </summary>
        /// <param name="component">geometry component (polygon, reinforcement,...)</param>
        /// <param name="context">context collecting the limiting points</param>
        public static void Process(ModelBaseComponent component, LimitingPointBuilder.LimitingPointContext context)
        {
            // Every public call goes through this one instance, whose constructor is what sets up
            // the static dispatcher.
            instance.Value.ProcessComponent(component, context);
        }

#region Dispatching

        /// <summary>
        /// Static and filled only once, by the first constructed instance, so it stays bound to
        /// that instance's ProcessComponent methods.
        /// </summary>
        private static GALVENO.Common.MultiMethods.MultiMethod.Action<GALVENO.Services.Concrete.SectionModel.ModelBaseComponent, LimitingPointContext> dispatcher;

        public LimitingPointBuilder()
        {
            logger = IdeaDiagnostics.GetLogger(StringPool.ReadString(752), default(LoggerCreationOptions)); 


            // The null check keeps later instances from rebuilding the dispatcher.
            if (dispatcher == null)
            {
                dispatcher = GALVENO.Common.MultiMethods.Dispatcher.Action<GALVENO.Services.Concrete.SectionModel.ModelBaseComponent, LimitingPointContext>(ProcessComponent);
            }
        }

        /// <summary>
        /// Entry point for the base type; the typed overloads below are the targets the dispatcher
        /// can pick from.
        /// </summary>
        private void ProcessComponent(ModelBaseComponent component, LimitingPointContext context)
        {
            dispatcher(component, context);
        }


#endregion //Dispatching

        /// <summary>
        /// For a polygon, adds a min-strain point at every projected vertex and, only when the
        /// diagram is decisive, a max-strain point too.
        /// </summary>
        private void ProcessComponent(ModelPolygonComponent component, LimitingPointContext context)
        {
            logger.LogTrace("ModelPolygonComponent");

            // When this value is present the component is handled as a mesh, with
            // InstanceHolder104 as the deformation, and the region projection below is skipped.
            if (InstanceHolder069.Get(component) != null)
            {
                ProcessComponent(InstanceHolder069.Get(component), InstanceHolder104.Get(component), context);
                return;
            }

            var pointProjections = new List<PointProjectionPair>();

            // Fills pointProjections with each original point paired with its projection along
            // context.Direction.
            RegionProjection.GetProjection(SingletonHolder0322.Get(component), new RegionProjection.InputParam(context.Direction, pointProjections));

            IStressStrainDiagram stressStrainDiagram = InstanceHolder036.Get(component);
            var maxStrain = stressStrainDiagram.MaxStrain;
            var minStrain = stressStrainDiagram.MinStrain;


            //transform coordinates from [x,y] to [projection,strain], compute maximum and minimum
            foreach (PointProjectionPair projection in pointProjections)
            {

                // Stays zero when no deformation is attached, so the limits then go in unshifted.
                double pointStrain = 0;
                if (InstanceHolder104.Get(component) != null)
                {

                    pointStrain = InstanceHolder104.Get(component).GetEps((IdaComPoint2D)projection.OriginalPoint);
                }

                //compute projection points on diagram plane
                var projectedPointMax = minStrain - pointStrain;
                // Example: MinStrain -0.0035 and point strain 0.0005 give a vertical value of
                // -0.004 at the projected position.
                var tau1 = new System.Windows.Point(projection.Projection.X, projectedPointMax);
                context.MinStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = projection.OriginalPoint });
                context.MinStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = projection.OriginalPoint });
                context.MinBounds.Inflate(ref tau1);

                // Without a decisive diagram only the min-strain side is recorded for this point.
                if (stressStrainDiagram.DecisiveDiagram)
                {
                    var projectedPointMin = maxStrain - pointStrain;
                    var tau2 = new System.Windows.Point(projection.Projection.X, projectedPointMin);
                    context.MaxStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = projection.OriginalPoint });
                    context.MaxStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = projection.OriginalPoint });
                    context.MinBounds.Inflate(ref tau2);
                    logger.LogTrace("Point {original} tau1:{tau1}, tau2:{tau2}, strain{pointstrain}", projection.OriginalPoint,tau1,tau2,pointStrain);
                }

                logger.LogTrace("Point {original} tau1:{tau1}, pointstrain{pointstrain}", projection.OriginalPoint, tau1, pointStrain);
            }
        }

        /// <summary>
        /// Handles a meshed region point by point, using each element's centre of gravity and its
        /// own stress-strain diagram instead of one diagram for the whole component.
        /// </summary>
        private void ProcessComponent(GALVENO.Services.Common.IMeshExtended mesh, GALVENO.Common.PlaneDeformation deformation, LimitingPointContext context)
        {

            // becouse reinforcements are loaded from mesh, instead of from script with reinforcement model and datamodel
            if (mesh == null)
                return;

            //get Centre of Gravity points of particular fem elements
            foreach (var region in mesh.Elements2D)
            {
                // Elements2D maps each region to its elements, so region.Value is the element
                // list.
                foreach (var element in region.Value)
                {
                    var point = mesh.GetCentreOfGravity(element);
                    // Vector.Multiply of two vectors is the dot product; point (2,3) with
                    // direction (0,1) projects to 3.
                    var pointProj = Vector.Multiply(new Vector(point.X, point.Y), context.Direction);

                    IStressStrainDiagram stressStrainDiagram = mesh.GetStressStrainDiagram(element);
                    // Elements with no stress-strain diagram contribute no limiting points.
                    if (stressStrainDiagram == null)
                        continue;

                    var maxStrain = stressStrainDiagram.MaxStrain;
                    var minStrain = stressStrainDiagram.MinStrain;

                    double pointStrain = 0;
                    if (deformation != null)
                    {
                        pointStrain = deformation.GetEps((IdaComPoint2D)point);
                    }

                    //compute projection points on diagram plane
                    var projectedPointMax1 = minStrain - pointStrain;
                    // Same min-strain construction as for a polygon, but the original point is the
                    // element centre rather than a vertex.
                    var tau1 = new System.Windows.Point(pointProj, projectedPointMax1);
                    context.MinStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = point });
                    context.MinStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = point });
                    context.MinBounds.Inflate(ref tau1);

                    // As for polygons, the max-strain point is only added for a decisive diagram.
                    if (stressStrainDiagram.DecisiveDiagram)
                    {
                        var projectedPointMin1 = maxStrain - pointStrain;
                        var tau2 = new System.Windows.Point(pointProj, projectedPointMin1);
                        context.MaxStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = point });
                        context.MaxStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = point });
                        context.MinBounds.Inflate(ref tau2);
                        logger.LogTrace("Point {original} tau1:{tau1}, tau2:{tau2}, strain{pointstrain}", point, tau1, tau2, pointStrain);
                    }
                    logger.LogTrace("Point {original} tau1:{tau1}, pointstrain{pointstrain}", point, tau1, pointStrain);
                }
            }
        }

        /// <summary>
        /// For a reinforcement polygon both limits are always recorded at every vertex, whatever
        /// the diagram's decisive flag.
        /// </summary>
        private void ProcessComponent(ModelReinforcementPolygonComponent component, LimitingPointContext context)
        {

            logger.LogTrace("ModelPolygonComponent");

            var pointProjections = new List<PointProjectionPair>();

            // Same projection step as for a plain polygon, without the mesh shortcut.
            RegionProjection.GetProjection(SingletonHolder0322.Get(component), new RegionProjection.InputParam(context.Direction, pointProjections));

            IStressStrainDiagram stressStrainDiagram = InstanceHolder036.Get(component);

            var maxStrain = stressStrainDiagram.MaxStrain;
            var minStrain = stressStrainDiagram.MinStrain;

            //transform coordinates from [x,y] to [projection,strain], compute maximum and minimum
            foreach (var projection in pointProjections)
            {
                // Here the existing strain comes from InstanceHolder104 of the reinforcement
                // polygon itself.
                double pointStrain = 0;
                if (InstanceHolder104.Get(component) != null)
                {
                    pointStrain = InstanceHolder104.Get(component).GetEps((IdaComPoint2D)projection.OriginalPoint);
                }
                //compute projection points on diagram plane
                var projectedPointMax = maxStrain - pointStrain;
                var projectedPointMin = minStrain - pointStrain;

                // tau1 is the lower (min-strain) point and tau2 the upper (max-strain) point at
                // the same projected position.
                var tau1 = new System.Windows.Point(projection.Projection.X, projectedPointMin);
                var tau2 = new System.Windows.Point(projection.Projection.X, projectedPointMax);
                // Reinforcement polygons grow MaxBounds, while plain polygons and meshes use
                // MinBounds.
                context.MaxBounds.Inflate(ref tau1);
                context.MaxBounds.Inflate(ref tau2);

                context.MinStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = projection.OriginalPoint });
                context.MinStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = projection.OriginalPoint });
                context.MaxStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = projection.OriginalPoint });
                context.MaxStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = projection.OriginalPoint });
                logger.LogTrace("Point {original} tau1:{tau1}, tau2:{tau2}, strain{pointstrain}", projection.OriginalPoint, tau1, tau2, pointStrain);
            }
        }

        /// <summary>
        /// A single reinforcement point gives exactly one min-strain and one max-strain limiting
        /// point.
        /// </summary>
        private void ProcessComponent(ModelReinforcementComponent component, LimitingPointContext context)
        {
            var originalPoint = SingletonHolder132.Get(component);
            
            // The original point is kept for the results, and this vector is used only for the
            // projection.
            var point = new System.Windows.Vector(originalPoint.X, originalPoint.Y);

            double pointStrain = 0;
            if (InstanceHolder115.Get(component) != null)
            {
                pointStrain = InstanceHolder115.Get(component).GetEps((IdaComPoint2D)originalPoint);
            }

            var maxMinStrains = InstanceHolder036.Get(component);
            // Both limits are shifted by the existing strain before projection; MaxStrain 0.01
            // with point strain 0.002 gives 0.008.
            var maxStrain = maxMinStrains.MaxStrain - pointStrain;
            var minStrain = maxMinStrains.MinStrain - pointStrain;

            // Scalar projection of the bar position onto the rotated direction becomes the
            // horizontal coordinate.
            var pointProj = Vector.Multiply(point, context.Direction);
            var tau1 = new System.Windows.Point(pointProj, minStrain);
            var tau2 = new System.Windows.Point(pointProj, maxStrain);

            context.MaxBounds.Inflate(ref tau1);
            context.MaxBounds.Inflate(ref tau2);

            context.MinStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = originalPoint });
            context.MinStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau1, OriginalPoint = originalPoint });
            context.MaxStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = originalPoint });
            context.MaxStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau2, OriginalPoint = originalPoint });
            logger.LogTrace("Point {original} tau1:{tau1}, tau2:{tau2}, strain{pointstrain}", originalPoint,tau1, tau2 , pointStrain);
        }

        /// <summary>
        /// A tendon records only a max-strain point; it adds nothing to the min-strain lists.
        /// </summary>
        private void ProcessComponent(ModelTendonComponent component, LimitingPointContext context)
        {
            var originalPoint =  SingletonHolder132.Get(component);
            var point = new System.Windows.Vector(originalPoint.X, originalPoint.Y);

            double pointStrain = 0;
            if (InstanceHolder115.Get(component) != null)
            {
                pointStrain = InstanceHolder115.Get(component).GetEps((IdaComPoint2D)originalPoint);
            }

            // The tendon's limit is reduced by the strain the deformation already gives at its
            // position, as for bars.
            var maxStrain = InstanceHolder036.Get(component).MaxStrain - pointStrain;

            var pointProj = Vector.Multiply(point, context.Direction);
            var tau = new System.Windows.Point(pointProj, maxStrain);

            context.MaxBounds.Inflate(ref tau);

            // Each list gets its own LimitingPoint built from the same values.
            context.MaxStrainPoints.Add(new LimitingPoint { ProjectionPoint = tau, OriginalPoint = originalPoint });
            context.MaxStrainLimits.Add(new LimitingPoint { ProjectionPoint = tau, OriginalPoint = originalPoint });
            logger.LogTrace("Point {original} tau:{tau}, pointstrain{pointstrain}", originalPoint, tau , pointStrain);
        }

        /// <summary>
        /// Per-angle accumulator shared by all ProcessComponent calls: the rotated direction, four
        /// point lists and two bounding boxes.
        /// </summary>
        internal class LimitingPointContext
        {
            public Vector Direction;
            private readonly double angle;
            /// <summary>
            /// The Points and Limits lists receive the same entries while building, and their
            /// setters let a caller swap either list afterwards.
            /// </summary>
            private List<LimitingPoint> minStrainPoints;
            private List<LimitingPoint> maxStrainPoints;
            private List<LimitingPoint> minStrainLimits;
            private List<LimitingPoint> maxStrainLimits;
            /// <summary>
            /// Both boxes start from BoundingBox(0.0) and grow only through Inflate calls in the
            /// builder.
            /// </summary>
            private readonly BoundingBox minBounds;
            private readonly BoundingBox maxBounds;

            /// <summary>
            /// The angle is in radians and sets Direction by rotating the vertical unit vector.
            /// </summary>
            internal LimitingPointContext(double angle)
            {
                this.angle = angle;
                minStrainPoints = new List<LimitingPoint>();
                maxStrainPoints = new List<LimitingPoint>();
                minStrainLimits = new List<LimitingPoint>();
                maxStrainLimits = new List<LimitingPoint>();
                minBounds = new BoundingBox(0.0);
                maxBounds = new BoundingBox(0.0);
                // With angle 0 the direction stays (0,1), so projections are plain y coordinates.
                Direction = new Vector(0, 1);
                Matrix rotation = new Matrix();
                // Matrix.Rotate takes degrees, hence the conversion; an angle of pi/2 gives 90
                // degrees and turns (0,1) into (-1,0).
                rotation.Rotate(angle * 180 / Math.PI);
                Direction  = Vector.Multiply(Direction, rotation );
            }


            internal double Angle { get { return angle; } }
            
            /// <summary>
            /// Replacing a list here redirects where later builder calls append.
            /// </summary>
            internal List<LimitingPoint> MinStrainPoints { get { return minStrainPoints; } set { minStrainPoints = value; } }
            
            internal List<LimitingPoint> MaxStrainPoints { get { return maxStrainPoints; } set { maxStrainPoints = value; } }
            
            internal List<LimitingPoint> MinStrainLimits { get { return minStrainLimits; } set { minStrainLimits = value; } }
            
            internal List<LimitingPoint> MaxStrainLimits { get { return maxStrainLimits; } set { maxStrainLimits = value; } }
            
            internal BoundingBox MinBounds { get { return minBounds; } }
            
            internal BoundingBox MaxBounds { get { return maxBounds; } }
        }
    }
}
