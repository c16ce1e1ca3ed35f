namespace PrideZa.ConnectionCheck
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GALVENO.Analysis;
    using GALVENO.Common;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;
    using PrideZa.ConnectionBasicTypes;

    /// <summary>
    /// Container class for geometric anchor information
    /// </summary>
    public class AnchorGeometry
    {
        /// <summary>
        /// Gets or sets the anchor object
        /// </summary>
        public IConnector Anchor { get; set; }

        /// <summary>
        /// Gets or sets the anchor grid that this anchor belongs to
        /// </summary>
        public IOpenAnchorGrid AnchorGrid { get; set; }

        /// <summary>
        /// Gets or sets the initial anchor grid that this anchor belonged to before positioning
        /// </summary>
        public IOpenAnchorGrid InitialAnchorGrid { get; set; }

        /// <summary>
        /// Gets or sets the concrete block that is under the anchor grid
        /// </summary>
        public IConcreteBlock ConcreteBlock { get; set; }

        /// <summary>
        /// Gets or sets the point location of the anchor in GCS
        /// </summary>
        public IPoint3D PositionInGCS { get; set; }

        /// <summary>
        /// Gets or sets the point location of the anchor in GCS with flattened z-coordinate
        /// </summary>
        public IPoint3D FlattenPositionInGCS { get; set; }

        /// <summary>
        /// Gets or sets the distance to individual edge segments of the concrete block
        /// </summary>
        public IDictionary<ISegment3D, double> EdgeDistances { get; set; }

        /// <summary>
        /// Gets or sets the dictionary of critical positions in relation to edge segments
        /// If the dictionary's value is null, the property has no meaning. For AVC it marks segments with no breakouts
        /// </summary>
        public IDictionary<ISegment3D, bool> CriticalPositions { get; set; }

        /// <summary>
        /// Gets or sets the internal force per load case that the anchor rod has
        /// </summary>
        public IDictionary<int, InternalForce> InternalForces { get; set; }

        /// <summary>
        /// Gets or sets the global axis internal force per load case that the anchor rod has
        /// </summary>
        public IDictionary<int, Vector3D> InternalForcesGCS { get; set; }

        /// <summary>
        /// Gets or sets the shear force dictionary.
        /// Key is load case id.
        /// Value's key is edge of the concrete block.
        /// Value's value is vector of shear force on connector projected to edge.
        /// </summary>
        public IDictionary<int, IDictionary<ISegment3D, Vector3D>> ShearForceVectors { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnchorGeometry"/> class
        /// </summary>
        /// <param name="anchor">Reference to the anchor object</param>
        /// <param name="anchorGrid">Reference to the anchor grid object</param>
        /// <param name="initAnchorGrid">Reference to the initially mapped anchor grid. Only set when this anchor was merged from other grids or went through an edge merge</param>
        public AnchorGeometry(IConnector anchor, IOpenAnchorGrid anchorGrid, IOpenAnchorGrid initAnchorGrid = null)
        {
            this.Anchor = anchor;
            this.AnchorGrid = anchorGrid;
            this.InitialAnchorGrid = initAnchorGrid;

            this.TransformToGCS();
            this.FlattenAnchorPoint();

            // The dictionaries are created only after the geometry transforms, so those transforms
            // must not read them.
            this.EdgeDistances = new Dictionary<ISegment3D, double>();
            this.CriticalPositions = new Dictionary<ISegment3D, bool>();
            this.InternalForces = new Dictionary<int, InternalForce>();
            this.InternalForcesGCS = new Dictionary<int, Vector3D>();
            this.ShearForceVectors = new Dictionary<int, IDictionary<ISegment3D, Vector3D>>();
        }

        /// <summary>
        /// Transforms cartesian point between coordinate systems
        /// </summary>
        /// <remarks>
        /// Transforms original anchor point from anchor lcs.
        /// For open grids outside of concrete block lcs
        /// </remarks>
        private void TransformToGCS()
        {
            // get non-transformed anchor point
            IPoint3D point = AnalyticGeometryCalculator.ConvertPointToIPoint3D(this.Anchor.PositionInGrid);
            // When the anchor was merged or edge-merged, its grid position is still expressed in
            // the initial grid's LCS, so that LCS must be used instead of the current grid's.
            this.PositionInGCS = this.InitialAnchorGrid != null
                ? this.InitialAnchorGrid.LCS.TransformToGCS(point)
                : this.AnchorGrid.LCS.TransformToGCS(point);
        }

        /// <summary>
        /// Flattens the z-coordinate of a given point to the anchor grid's concrete block plane
        /// </summary>
        private void FlattenAnchorPoint()
        {
            // Flattening uses the current grid's block, so it must run after TransformToGCS has
            // set PositionInGCS.
            Vector3D normVec = CalculatorUtil.GetCrtBlockNormVec(this.AnchorGrid.ConcreteBlock);
            this.FlattenPositionInGCS = AnalyticGeometryCalculator.FlattenPointToPlane(
                this.PositionInGCS,
                normVec,
                this.AnchorGrid.ConcreteBlock.LCS);
        }

        /// <summary>
        /// Sets internal force for all passed load cases
        /// </summary>
        /// <param name="anchorInternalForcesLoadCases">Contains all internal force load cases for selected load case ids</param>
        /// <param name="anchorLCS">Anchor local coordinate system</param>
        public void SetInternalForces(IDictionary<int, BoltInternalForces> anchorInternalForcesLoadCases, IMatrix44 anchorLCS)
        {
            foreach (var item in anchorInternalForcesLoadCases)
            {
                if (item.Value.BoltsForces.TryGetValue(this.Anchor.UniqueId, out var boltInternalForces))
                {
                    double qy = 0, qz = 0;
                    // Only the first bolt force entry is used; an empty list makes FirstOrDefault
                    // return null and the property access throws.
                    qy += boltInternalForces.FirstOrDefault().Qy;
                    qz += boltInternalForces.FirstOrDefault().Qz;

                    Vector3D vectorLCS = new Vector3D(0, qy, qz);
                    Vector3D vectorGCS = anchorLCS.TransformToGCS(vectorLCS);
                    // The force is negated so it is stored as the action on the concrete rather
                    // than on the rod; Add throws if a load case id is set twice.
                    this.InternalForcesGCS.Add(item.Key, -vectorGCS);
                    // N and the shear components all stay in the bolt's local axes and own sense.
                    this.InternalForces.Add(item.Key, new InternalForce(boltInternalForces.FirstOrDefault().N, qy, qz));
                }
            }
        }

        public void SetCriticalPositions(ISegment3D segment, bool isCritical)
        {
            if (this.CriticalPositions.TryGetValue(segment, out bool existingValue))
            {
                // Overwrites an existing entry so repeated calls for one segment keep only the
                // last value.
                this.CriticalPositions[segment] = isCritical;
                return;
            }

            this.CriticalPositions.Add(segment, isCritical);
        }

        /// <summary>
        /// Evaluates wether the segment is a critical position of the anchor
        /// </summary>
        /// <param name="segment">Edge segment of the concrete block of the anchor's grid</param>
        /// <returns>True if the critical position is set and false otherwise</returns>
        public bool IsSegmentCritical(ISegment3D segment)
        {
            // A segment never set reads as false, the default of bool.
            this.CriticalPositions.TryGetValue(segment, out var criticalValue);
            return criticalValue;
        }

        /// <summary>
        /// Returns the distance to the provided edge of the concrete block
        /// </summary>
        /// <param name="segment">Edge segment of the concrete block</param>
        /// <returns>Distance to the edge of the concrete block</returns>
        public double? GetEdgeDistance(ISegment3D segment)
        {
            if (this.EdgeDistances.TryGetValue(segment, out double distance))
            {
                return distance;
            }

            return null;
        }

        /// <summary>
        /// Returns the anchor's internal force for the chosen load case
        /// </summary>
        /// <param name="loadCase">Load case id</param>
        /// <returns>Internal force</returns>
        public InternalForce GetInternalForce(int loadCase)
        {
            if (this.InternalForces.TryGetValue(loadCase, out var internalForce))
            {
                return internalForce;
            }

            return null;
        }

        /// <summary>
        /// Returns false with a default vector when the load case has no stored force, so callers
        /// must check the result.
        /// </summary>
        public bool GetInternalShearForceVec(int loadCase, out Vector3D forceVec)
        {
            forceVec = default;

            if (this.InternalForcesGCS.TryGetValue(loadCase, out var vec))
            {
                forceVec = vec;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Serves as a default object string representation override
        /// </summary>
        /// <returns>Object in string format</returns>
        public override string ToString()
        {
            // Coordinates are rounded to two decimals only for display.
            return $"Id:{this.Anchor.UniqueId} x:{Math.Round(this.PositionInGCS.X, 2)} y:{Math.Round(this.PositionInGCS.Y, 2)} z:{Math.Round(this.PositionInGCS.Z, 2)}";
        }
    }
}
