using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAUS
{
    /// <summary>
    /// Shear carried by a lug checks both concrete bearing in front of the lug and cone breakout at
    /// the block edges, and keeps the larger ratio.
    /// </summary>
    public class BasePlateShearLugCalculatorAUS: BasePlateShearCalculatorAUS
    {
        PrideZa.ConnectionBasicTypes.BasePlateShearCheckResDataExt ctx;

        /// <summary>
        /// Shear lug of base plate.
        /// </summary>
        private IShearIron shearIron { get; set; }

        /// <summary>
        /// Anchor grid of base plate.
        /// </summary>
        private IOpenAnchorGrid anchorGrid { get; set; }

        /// <summary>
        /// Concrete block base plate area and the area of member axis projection on to this segment
        /// </summary>
        private IDictionary<ISegment3D, double> segmentProjectioAreas { get; set; }

        /// <summary>
        /// Shear lug loaction vector in global coordinate system.
        /// </summary>
        private Vector3D shearLugVecGCS { get; set; }

        /// <summary>
        /// Base plate shear lug force vector.
        /// </summary>
        private Vector3D basePlateShearLugForceVector { get; set; }

        /// <summary>
        /// Concrete block of the connection.
        /// </summary>
        private IConcreteBlock concreteBlock { get; set; }

        public BasePlateShearLugCalculatorAUS(PrideZa.ConnectionBasicTypes.BasePlateShearCheckResDataExt ctx) : base(ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Initialization of properties for base plate shear lug capacity calculation.
        /// </summary>
        /// <param name="basePlate"></param>
        /// <param name="lc"></param>
        /// <param name="connSetup"></param>
        /// <param name="shearIron"></param>
        /// <param name="basePlateShearLugForceVector"></param>
        /// <param name="anchorGrid"></param>
        /// <param name="concreteBlock"></param>
        /// <param name="segmentProjectionAreas"></param>
        public void Initialize(IOpenPlate basePlate, KeyValuePair<int, string> lc, IConnectionSetup connSetup, IShearIron shearIron,
            Vector3D basePlateShearLugForceVector, IOpenAnchorGrid anchorGrid, IConcreteBlock concreteBlock, IDictionary<ISegment3D, double> segmentProjectionAreas)
        {
            Initialize(basePlate, lc, connSetup);

            this.anchorGrid = anchorGrid;
            this.basePlateShearLugForceVector = basePlateShearLugForceVector;
            this.shearIron = shearIron;
            this.anchorGrid = anchorGrid;
            this.concreteBlock = concreteBlock;
            segmentProjectioAreas = segmentProjectionAreas;
            ctx.ConeBreakoutCheckType = connSetup.ConeBreakoutCheckType;
            // The result is marked as using a shear lug so it can be told apart from the friction
            // result sharing the same context type.
            ctx.ShearIronApplied = true;
            ctx.Fc = concreteBlock.Material.Fc;
        }

        /// <summary>
        /// Transform shear vector location to GCS.
        /// </summary>
        private void SetShearLugForceVectorInGCS()
        {
            shearLugVecGCS = CalculatorUtil.GetShearForceVectorInGCS(basePlateShearLugForceVector, anchorGrid.BasePlate, shearIron);
        }

        /// <summary>
        /// Calculate shear lug projection area.
        /// </summary>
        private void GetShearLugProjectionArea()
        {
            // Round lugs use their diameter as the bearing width; other sections use a width
            // projected across the load direction.
            bool shearIronIsRound = CalculatorUtil.IsCrossSectionCircular(shearIron.CrossSection);
            var calculationWidth = double.MinValue;
            if (!shearIronIsRound)
            {
                System.Windows.Rect boundingBox = shearIron.CrossSection.Bounds;
                Vector3D anchorGridAxisZ = anchorGrid.LCS.AxisZ;
                // The cross product with the grid Z axis gives the in-plane direction
                // perpendicular to the shear, across which the lug width is measured.
                Vector3D projectionDirection = (shearLugVecGCS * anchorGridAxisZ).Normalize;

                List<System.Windows.Point> testPoints = new List<System.Windows.Point>();
                testPoints.Add(boundingBox.BottomLeft);
                testPoints.Add(boundingBox.BottomRight);
                foreach (var p in testPoints)
                {
                    Vector3D gcsBottChord = anchorGrid.LCS.TransformToGCS(new Vector3D(p.X, p.Y, 0));
                    // Only the bottom corners are projected and doubled, so the width assumes the
                    // section is symmetric about the grid origin; e.g. a corner 0.05 m off the
                    // line gives a width of 0.1 m.
                    calculationWidth = Math.Max(Math.Abs(gcsBottChord | projectionDirection) * 2, calculationWidth);
                }
            }
            else
            {
                // If is round, the width (depth) is equal to radius * 2
                calculationWidth = (double)CalculatorUtil.GetCircularCrossSectionRadius(shearIron.CrossSection) * 2;
            }
            
            // A negative contact thickness is treated as no gap; only the lug length below the
            // grout or gap bears on the concrete.
            double gapThickness = anchorGrid.BasePlateContact != null ? Math.Max(anchorGrid.BasePlateContact.Thickness, 0) : 0;
            ctx.ShearLugProjectionArea = calculationWidth * (shearIron.Length - gapThickness);
        }

        /// <summary>
        /// Base plate shear lug calculations execute.
        /// </summary>
        public override void ExecuteChecks()
        {
            // Bearing must run first because it sets the lug force vector in global coordinates
            // that the cone breakout loop projects.
            BearingCapacityCheck();
            ShearLugConeBreakoutCheck();
            UnityCheckBearingCapacityExt();
            UnityCheckExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        /// <summary>
        /// Base plate shear lug calculations BEARING CAPACITY.
        /// </summary>
        private void BearingCapacityCheck()
        {
            SetShearLugForceVectorInGCS();
            ctx.ShearLugForce = shearLugVecGCS.Magnitude;
            GetShearLugProjectionArea();

            // (0.85 ⋅ϕBr ⋅f′c⋅A1shear)
            ctx.Pbr = 0.85 * ctx.PhiBr * ctx.Fc * ctx.ShearLugProjectionArea;
        }

        /// <summary>
        /// Base plate shear lug calculations CONCRETE CONE BREAKOUT.
        /// </summary>
        private void ShearLugConeBreakoutCheck()
        {

            // Starts with the largest resistance and a zero ratio so the first loaded segment
            // always replaces them; if no segment faces the load these values stay.
            ctx.Vcb = double.MaxValue;
            ctx.UnityCheckConeBreakoutResistance = 0;

            // Apply calculation for each segment of the block and find out the result wiht max unity check.
            foreach (var segment in concreteBlock.Geometry.Outline.Segments)
            {
                Vector3D segmentVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
                Vector3D segmentNormal = new Vector3D(0, 0, 1);
                // Crossing the segment direction with global Z gives the in-plane normal of the
                // edge, so the outline winding decides which side counts as outward.
                var cr = segmentVec * segmentNormal;
                // Projection of the shear vector to the segment normal determines the cone that is loaded. (cone is on the side of the segment where is the shear vector aproximatelly pointed)
                var v = shearLugVecGCS | cr.Normalize;               
                // If the shear vector is directed to the concrete cone behind the segment.
                if (v > 0)
                {
                    // The dictionary must hold an entry for every outline segment facing the load,
                    // or this lookup throws.
                    double a = segmentProjectioAreas[segment];
                    // Calculation of concrete block cone break out.
                    double vcb = ctx.PhiS * 0.33 * Math.Sqrt(ctx.Fc) * a * 1000;
                    double unity = v / vcb;
                    // Less than one would mean no overstress, but anyway get the value with max unityCheck.
                    if (unity > ctx.UnityCheckConeBreakoutResistance)
                    {

                        ctx.AvcConeBreakoutArea = a;
                        ctx.Vcb = vcb;
                        ctx.ShearLugForceComponent = v;
                        ctx.UnityCheckConeBreakoutResistance = unity;
                    }
                }
            }
        }

        private void UnityCheckBearingCapacityExt()
        {
            // A zero projection area makes the bearing resistance zero and the ratio infinite.
            ctx.UnityCheckBearingCapacity = ctx.ShearLugForce  / ctx.Pbr;
        }

        public override void UnityCheckExt()
        {
            ctx.UnityCheck = (new[] { ctx.UnityCheckBearingCapacity, ctx.UnityCheckConeBreakoutResistance}).Max();
        }
    }
}
