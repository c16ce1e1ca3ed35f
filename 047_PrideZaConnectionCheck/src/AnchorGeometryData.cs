namespace PrideZa.ConnectionCheck
{
    using GALVENO.Geometry3D;
    using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
    using System.Collections.Generic;

    /// <summary>
    /// Container class for all analytical geometric calculation results of anchors
    /// </summary>
    public class AnchorGeometryData : IDefaultAnchorGeometryData, IAncAnchorGeometryData, IAvcAnchorGeometryData, IBlowOutGeometryData
    {
        /// <summary>
        /// Gets or sets default cA1 distance for edge anchors. Same value as CaMax.
        /// </summary>
        public double DefaultCaMin { get; set; }

        /// <summary>
        /// Gets or sets default axial anchor shaft nominal area (non-impacted by nuts or bolt head)
        /// </summary>
        public double DefaultAnc { get; set; }

        /// <summary>
        /// Gets or sets default effective embedment length
        /// </summary>
        public double DefaultHeff { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of anchor shaft area in mm2
        /// </summary>
        public double Anc { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of anchor tension force integral for load case in N
        /// </summary>
        public double Ft { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of effective anchor embedment length in mm for Concrete Cone Breakout
        /// </summary>
        public double Heff { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of effective anchor embedment length in mm for Pullout
        /// </summary>
        public double HeffReduction { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of max edge distance in mm
        /// </summary>
        public double CaMax { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of min edge distance in mm
        /// </summary>
        public double CaMin { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of N's tension force integral x-axis eccentricity corrected for graph anchor positions and axial spacings
        /// </summary>
        public double eNx { get; set; }

        /// <summary>
        /// Gets or sets the calculation result of N's tension force integral y-axis eccentricity corrected for graph anchor positions and axial spacings
        /// </summary>
        public double eNy { get; set; }

        /// <summary>
        /// Gets or sets x-axis local centroid coordinate location for anchors for Concrete Cone Breakout
        /// </summary>
        public double cX { get; set; }

        /// <summary>
        /// Gets or sets y-axis local centroid coordinate location for anchors for Concrete Cone Breakout
        /// </summary>
        public double cY { get; set; }

        /// <summary>
        /// Gets or sets calculation result of axial spacing in the sense of x-axis
        /// </summary>
        public double SxAnc { get; set; }

        /// <summary>
        /// Gets or sets calculation result of axial spacing in the sense of y-axis
        /// </summary>
        public double SyAnc { get; set; }

        /// <summary>
        /// Gets or sets a per load case dictionary of breakout areas for individual edge segments.
        /// First Key is load case ID.
        /// Second Key is edge segment.
        /// Second Value is a list of breakout clusters.
        /// </summary>
        public IDictionary<int, IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>>> AvcAreas { get; set; }

        /// <summary>
        /// Gets or sets the normal distance of the segment to the edge.
        /// Key is edge segment of the concrete block.
        /// Value is cA1 normal value.
        /// </summary>
        public IDictionary<ISegment3D, double> CaNorm { get; set; }

        /// <summary>
        /// Gets or sets the perpendicular distance of the last perpendicular anchor to the edge.
        /// Key is edge segment of the concrete block.
        /// Value is cA2 perpendicular value.
        /// </summary>
        public IDictionary<ISegment3D, double> CaPerp { get; set; }

        /// <summary>
        /// Gets or sets the perpendicular distance of the first perpendicular anchor to the edge.
        /// Key is edge segment of the concrete block.
        /// Value is cA2 perpendicular value.
        /// </summary>
        public IDictionary<ISegment3D, double> CaPerpMax { get; set; }

        /// <summary>
        /// Gets or sets the spacing of the first two anchors.
        /// Key is edge segment of the concrete block.
        /// Value is spacing between critical anchors.
        /// </summary>
        public IDictionary<ISegment3D, double> Spacings { get; set; }

        /// <summary>
        /// Gets or sets load case dependent cA1 values for a given segment.
        /// Dictionary key is load case id.
        /// First value's key is edge segment of the concrete block.
        /// First value's value is cA1 normal value.
        /// </summary>
        public IDictionary<int, IDictionary<ISegment3D, double>> CaReductionsPerLoadCase { get; set; }

        /// <summary>
        /// Gets or sets load case dependent critical segments for integral forces
        /// Dictionary key is load case id.
        /// First value's key is edge segment of the concrete block.
        /// First value's value is sum of axial internal forces' Qzs.
        /// </summary>
        public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseIntegralForces { get; set; }

        /// <summary>
        /// Gets or sets load case dependent critical segments for internal forces
        /// Dictionary key is load case id.
        /// First value's key is edge segment of the concrete block.
        /// First value's value is angle between force vector and the segment in degrees.
        /// </summary>
        public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseForceAngles { get; set; }

        /// <summary>
        /// Gets or sets load case dependent integral force eccentricities from the origin of the critical anchor group
        /// Dictionary key is load case id.
        /// First value's key is edge segment of the concrete block.
        /// First value's value is sum of axial internal forces' Qzs.
        /// </summary>
        public IDictionary<int, IDictionary<ISegment3D, double>> GridLoadCaseIntegralForceEccentricities { get; set; }

        /// <summary>
        /// Gets or sets a bool for every segment whether cA1 was reduced. This value is the same for all load cases.
        /// If True, reduction is present.
        /// </summary>
        public IDictionary<ISegment3D, bool> IsCa1Reduced { get; set; }

        /// <summary>
        /// Gets or sets load case dependent value that is result of comparison between load case forces and cA1.
        /// Dictionary key is load case id.
        /// Value is the list of edge segments of the concrete block.
        /// </summary>
        public IDictionary<int, IList<ISegment3D>> IsLoadCaseGridTooDistantFromSegment { get; set; }

        /// <summary>
        /// Gets or sets the BlowOut calculation data.
        /// Dictionary key is edge segment of the concrete block.
        /// </summary>
        public IDictionary<ISegment3D, BlowOutAnchorsData> BlowOutAnchorsData { get; set; }

        /// <summary>
        /// Gets or sets list of anchor object ids that represent the anchors taken for Ft calculation
        /// </summary>
        public IList<int> ListOfAncAnchorIDs { get; set; }

        /// <summary>
        /// Gets or sets list of anchors used for closest edge of the block for AVC calculations.
        /// </summary>
        public IDictionary<ISegment3D, IList<IList<int>>> ListOfAvcAnchorIDs { get; set; }

        /// <summary>
        /// Gets or sets list of anchor object ids that represent the anchors used for Blow Out calculations
        /// Required to visually represent relevant anchors
        /// </summary>
        public IList<int> ListOfBlowOutAnchorIDs { get; set; }

        /// <summary>
        /// Copies all properties from the interface.
        /// </summary>
        /// <param name="geometryData">Data object with prpoerties</param>
        public void CopyFrom(IDefaultAnchorGeometryData geometryData)
        {
            // Each CopyFrom overload copies just the members of one interface, so data from
            // several sources can be merged into one object.
            this.DefaultCaMin = geometryData.DefaultCaMin;
            this.DefaultAnc = geometryData.DefaultAnc;
            this.DefaultHeff = geometryData.DefaultHeff;
        }

        /// <summary>
        /// Copies all properties from the interface.
        /// </summary>
        /// <param name="geometryData">Data object with prpoerties</param>
        public void CopyFrom(IAvcAnchorGeometryData geometryData)
        {
            // Collections are assigned by reference, so later changes to the source dictionaries
            // show through here.
            this.AvcAreas = geometryData.AvcAreas;
            this.CaNorm = geometryData.CaNorm;
            this.CaPerp = geometryData.CaPerp;
            this.CaPerpMax = geometryData.CaPerpMax;
            this.Spacings = geometryData.Spacings;
            this.CaReductionsPerLoadCase = geometryData.CaReductionsPerLoadCase;
            this.CriticalSegmentsLoadCaseIntegralForces = geometryData.CriticalSegmentsLoadCaseIntegralForces;
            this.CriticalSegmentsLoadCaseForceAngles = geometryData.CriticalSegmentsLoadCaseForceAngles;
            this.GridLoadCaseIntegralForceEccentricities = geometryData.GridLoadCaseIntegralForceEccentricities;
            this.IsLoadCaseGridTooDistantFromSegment = geometryData.IsLoadCaseGridTooDistantFromSegment;
            this.IsCa1Reduced = geometryData.IsCa1Reduced;
        }

        /// <summary>
        /// Copies all properties from the interface.
        /// </summary>
        /// <param name="geometryData">Data object with prpoerties</param>
        public void CopyFrom(IAncAnchorGeometryData geometryData)
        {
            // Scalar Anc results are copied by value and overwrite any earlier values.
            this.Anc = geometryData.Anc;
            this.Ft = geometryData.Ft;
            this.Heff = geometryData.Heff;
            this.HeffReduction = geometryData.HeffReduction;
            this.CaMax = geometryData.CaMax;
            this.CaMin = geometryData.CaMin;
            this.eNx = geometryData.eNx;
            this.eNy = geometryData.eNy;
            this.cX = geometryData.cX;
            this.cY = geometryData.cY;
            this.SxAnc = geometryData.SxAnc;
            this.SyAnc = geometryData.SyAnc;
        }
    }
}
