using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.BasePlateShear
{
    public class ShearIronCalculationDecoratorLRFD
    {
        /// <summary>
        /// The shear lug check result record; inputs such as Nsd, PhiBr, PhiS and V are read from
        /// it but not set in this class.
        /// </summary>
        private readonly BasePlateShearCheckResDataExt ctx;
        private IShearIron shearIron;
        private IOpenAnchorGrid anchorGrid;
        private IDictionary<int, BoltInternalForcesShearPlanes> anchorForces;
        private IDictionary<ISegment3D, double> segmentProjectioAreas;
        /// <summary>
        /// This stays null until BearingCapacityCheck runs. Both the projected area and the cone
        /// breakout read it.
        /// </summary>
        private Vector3D shearLugVecGCS = null;
        private Vector3D basePlateShearVector = null;
        private IConcreteBlock concreteBlock;

        public ShearIronCalculationDecoratorLRFD(BasePlateShearCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }


        public void Initialize(
            IShearIron shearIron,
            Vector3D basePlateShearForceVector,
            IOpenAnchorGrid anchorGrid,
            IDictionary<int, BoltInternalForcesShearPlanes> anchorForces,
            IConcreteBlock concreteBlock,
            IDictionary<ISegment3D, double> segmentProjectionAreas)
        {
            this.shearIron = shearIron;
            this.basePlateShearVector = basePlateShearForceVector;
            this.anchorGrid = anchorGrid;
            this.anchorForces = anchorForces;
            this.concreteBlock = concreteBlock;
            this.segmentProjectioAreas = segmentProjectionAreas;

            // Only the first anchor's properties are read, and they stand for every anchor in the
            // grid. An empty grid leaves these values unset.
            GetAnchorProperties(anchorGrid.Fasteners.FirstOrDefault());
            ctx.ShearIronApplied = true;
            ctx.Fc = concreteBlock.Material.Fc;
        }

        /// <summary>
        /// Performs all shear iron checks
        /// </summary>
        public void ExecuteChecks()
        {
            // This must run first because it sets shearLugVecGCS, which ShearLugConeBreakoutCheck
            // needs.
            BearingCapacityCheck();

            // unity checks
            UnityCheckBearingCapacityExt();

            // Cone breakout
            ShearLugConeBreakoutCheck();

            // global unity check
            MaxUnityCheckExt();
            CheckStatusExt();
            // This runs last so that the purge is not overwritten by the earlier steps.
            PurgeObsoleteValues();
        }

        /// <summary>
        /// Gets basic properties of anchors that are needed for shear iron check
        /// </summary>
        /// <param name="anchor"></param>
        private void GetAnchorProperties(IConnector anchor)
        {
            if (anchor != null)
            {
                ctx.ConnectorFy = anchor.Properties.fy;
                ctx.ConnectorTensileArea = anchor.Properties.ConnectorTensileArea;
            }
        }

        /// <summary>
        /// Gets Vector3D representing base plate shear force vector in global co-ordinate system (GCS)
        /// </summary>
        private void SetShearLugForceVectorInGCS()
        {
            shearLugVecGCS = CalculatorUtil.GetShearForceVectorInGCS(basePlateShearVector, anchorGrid.BasePlate,
                shearIron);
        }

        /// <summary>
        /// Gets ny (shear bearing capacity of tensioned anchors)
        /// </summary>
        private void GetYieldStrengthOfTensionedAnchors()
        {
            // number of bolts
            ctx.NumOfTensionedAnchors = anchorGrid.Fasteners.Count;
            // Every fastener in the grid is counted as tensioned, so Ny = count * At * Fy. For
            // example, 4 * 245 * 250 = 245,000.
            ctx.Ny = ctx.NumOfTensionedAnchors * ctx.ConnectorTensileArea * ctx.ConnectorFy;
        }

        /// <summary>
        /// Gets Pa (external load)
        /// </summary>
        private void GetExternalLoad()
        {
            // Sum of N internal forces for all bolts in the group
            double sumAnchorForces = 0;
            foreach (var forcePair in anchorForces.Values)
            {
                // Anchors with no force entry add nothing, and only the first shear plane's N is
                // taken per anchor.
                if (forcePair != null)
                {
                    sumAnchorForces += forcePair.FirstOrDefault().N;
                }
            }

            // Pa is the total anchor tension less the Nsd already stored in ctx.
            ctx.Pa = sumAnchorForces - ctx.Nsd;
        }

        /// <summary>
        /// Gets the projected area of the shear lug
        /// </summary>
        private void GetProjectedArea()
        {
            // Any section that is not circular is handled by the bounding-box branch.
            bool isRectangular = CalculatorUtil.IsCrossSectionCircular(shearIron.CrossSection) == false;
            double maxDwc = double.MinValue;

            if (isRectangular)
            {
                Rect bounds = shearIron.CrossSection.Bounds;
                Vector3D Az_AGCS = anchorGrid.LCS.AxisZ;
                // The cross product of the shear direction and the grid Z axis gives the in-plane
                // direction across the shear. The lug width is measured along it.
                Vector3D quadrantVector_LCS = (shearLugVecGCS * Az_AGCS).Normalize;
                List<Point> pointsToCompute = new List<Point>
                {
                    bounds.BottomLeft,
                    bounds.BottomRight
                };

                foreach (Point point in pointsToCompute)
                {
                    Vector3D pointInGCS = anchorGrid.LCS.TransformToGCS(new Vector3D(point.X, point.Y, 0));
                    // The width is twice the largest distance of a bottom corner from the axis,
                    // taken along the cross direction.
                    maxDwc = Math.Max(Math.Abs(pointInGCS | quadrantVector_LCS) * 2, maxDwc);
                }

            }
            else
            {
                // For a circular lug, the bearing width is its diameter.
                maxDwc = CalculatorUtil.GetCircularCrossSectionRadius(shearIron.CrossSection).Value * 2;
            }

            // A missing contact plate, or a negative thickness, counts as zero thickness.
            double minBaseplateThickness = anchorGrid.BasePlateContact != null ? Math.Max(anchorGrid.BasePlateContact.Thickness, 0) : 0;
            // Only the lug length below the plate thickness bears. For example, a width of 100 and
            // a length of 150 below a 30 plate give 100 * 120 = 12,000.
            ctx.ShearLugProjectionArea = maxDwc * (shearIron.Length - minBaseplateThickness);
        }

        /// <summary>
        /// Gets Pbr (bearing capacity) and performs bearing stress check.
        /// </summary>
        private void BearingCapacityCheck()
        {
            ctx.Kc = 1.6;
            // These steps run in order: SetShearLugForceVectorInGCS must precede GetProjectedArea,
            // which reads the vector.
            GetYieldStrengthOfTensionedAnchors();
            SetShearLugForceVectorInGCS();
            GetExternalLoad();
            GetProjectedArea();
            // The concrete bearing term is added to the anchor term, and both are scaled by PhiBr.
            // Pa greater than Ny makes the anchor term negative.
            ctx.Pbr = ctx.PhiBr * 1.3 * ctx.Fc * ctx.ShearLugProjectionArea + ctx.PhiBr * ctx.Kc * (ctx.Ny - ctx.Pa);
        }

        /// <summary>
        /// Performs concrete cone breakout check.
        /// Sets ctx.Vcb with minimal value over all cone breakout planes. If cone breakout
        /// for no surface is calculated, Vcb stays at double.MaxValue.
        /// </summary>
        private void ShearLugConeBreakoutCheck()
        {
            // This start value is lowered only by faces facing the force. If no face qualifies,
            // the cone unity check keeps its earlier value.
            ctx.Vcb = Double.MaxValue;
            ctx.ShearLugForce = shearLugVecGCS.Magnitude;
            foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
            {
                var segmentVector = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
                Vector3D normalVector;
                normalVector = default(Vector3D);
                GeomOperation.GetNormal(anchorGrid.ConcreteBlock.Geometry.Outline, ref normalVector);
                // The cross product of the segment direction and the outline normal gives the
                // outward face normal. Which way it points depends on the winding of the outline.
                var outwardPointingNormalVector = segmentVector * normalVector;

                //select segments pointing to the same direction as ShearLugForce vector
                if ((shearLugVecGCS | outwardPointingNormalVector) > 0)
                {
                    //[6.2.1.2][8.4.1.2], equation 10.9-2, projected area is factored, page 57 AISC
                    double alphaV = AnalyticGeometryCalculator.GetAngleBetweenVectors(outwardPointingNormalVector, shearLugVecGCS, false);
                    // This equals 1 for alphaV = 0 and 2 for alphaV = 90 degrees, because sqrt(1 /
                    // 0.25) = 2.
                    double psiAlphaV = Math.Sqrt(1 / (Math.Pow(Math.Cos(alphaV), 2) + Math.Pow(0.5 * Math.Sin(alphaV), 2)));
                    // Every outline segment must have an entry in the map, otherwise the indexer
                    // throws.
                    double avc = (segmentProjectioAreas[segment]);
                    // from equation D-10.9.1 (page 57) has units of newtons, convert from kN->N (x1000)
                    double Vcb = psiAlphaV * avc * 10.5 * ctx.PhiS * Math.Sqrt(ctx.Fc / 1000) * 1000;
                    // find the minimal value for Vc
                    if (Vcb < ctx.Vcb)
                    {
                        ctx.alphaV = alphaV;
                        ctx.psiAlphaV = psiAlphaV;
                        ctx.AvcConeBreakoutArea = avc;
                        ctx.Vcb = Vcb;
                        // The unity check is updated together with the governing face, so it
                        // always matches the smallest Vcb.
                        ctx.UnityCheckConeBreakoutResistance = ctx.ShearLugForce / ctx.Vcb;
                    }
                }
            }
        }

        #region set unity check

        /// <summary>
        /// Gets unity check
        /// </summary>
        private void UnityCheckBearingCapacityExt()
        {
            // V is taken from ctx as supplied. A zero Pbr makes the ratio infinite.
            ctx.UnityCheckBearingCapacity = ctx.V / ctx.Pbr;
        }
        /// <summary>
        /// Gets the resulting unity check from all of the performed checks by the connected plate.
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck = new[]
            {
                ctx.UnityCheckBearingCapacity,
                ctx.UnityCheckConeBreakoutResistance,
            }.Max();
        }

        /// <summary>
        /// Gets the result status of the performed check
        /// </summary>
        public void CheckStatusExt()
        {
            // Unlike the bolt checks, a ratio of exactly 1.0 fails here.
            ctx.CheckStatus = ctx.MaxUnityCheck < 1;
        }
        #endregion


        #region prepare properties for output

        /// <summary>
        /// Purges obsolete values from the check result.
        /// </summary>
        private void PurgeObsoleteValues()
        {
            // NaN marks Vr as not computed for this check, so it does not appear as a value in the
            // output.
            ctx.Vr = double.NaN;
        }

        #endregion

    }
}
