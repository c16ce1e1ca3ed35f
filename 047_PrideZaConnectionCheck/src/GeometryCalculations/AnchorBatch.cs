/*
 * Collects anchor geometries that share anchor properties and derives the aggregate values a
 * design check needs: anchor spacings, concrete edge distances, effective embedment, the tension
 * resultant and its eccentricity. Anchors are added first, then CalculateAnchorsInternalForces
 * stores per-load-case forces on each geometry. ExecuteAnchorGeomSpecificCalculations,
 * CalculateAnchorsSpacing and CalculateCaValues must run before SetHeff, which reads CaMax, SxAnc
 * and SyAnc. CalculateIntegralAxialForces must run before CalculateTensionForceEccentricity, which
 * divides by FtPos. Several members read only the first geometry for anchor length and concrete
 * block, so a batch is expected to be non-empty and share both.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck.GeometryCalculations
{
    /// <summary>
    /// Represents a set of anchors designated to be aggregated for design calculation propuses
    /// </summary>
    public class AnchorBatch : IAncAnchorGeometryData, IDefaultAnchorGeometryData
    {
        #region IAncAnchorGeometry

        /// <summary>
        /// Gets or sets the length that is fully anchored into the concrete
        /// </summary>
        public double Anc { get; set; }

        /// <summary>
        /// Gets or sets the design value of the tension force in the anchor
        /// </summary>
        public double Ft { get; set; }

        /// <summary>
        /// Gets or sets the effective length of the steel anchor
        /// </summary>
        public double Heff { get; set; }

        /// <summary>
        /// The final reduction value for this anchor batch
        /// </summary>
        public double HeffReduction { get; set; }

        /// <summary>
        /// Gets or sets the greatest distance between the anchor center of gravity and the nearest edge of a plane
        /// of concrete for each anchor in group
        /// </summary>
        public double CaMax { get; set; }

        /// <summary>
        /// Gets or sets the smallest distance between the anchor center of gravity and the nearest edge of a plane
        /// of concrete for each anchor in group
        /// </summary>
        public double CaMin { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity of the normal force regarding the center of gravity of the steel group
        /// in x direction in local block coordinate system
        /// </summary>
        public double eNx { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity of the normal force regarding the center of gravity of the steel group
        /// in y direction in local block coordinate system
        /// </summary>
        public double eNy { get; set; }

        /// <summary>
        /// Set by CalculateTensionForceEccentricity to the X coordinate of the tension resultant in
        /// the concrete block's local system: the sum of N times X over tensioned anchors, divided
        /// by FtPos.
        /// </summary>
        public double cX { get; set; }

        /// <summary>
        /// Set the same way as cX, for the Y coordinate.
        /// </summary>
        public double cY { get; set; }

        /// <summary>
        /// Gets the smallest center distance between all the anchors in the group along X axis 
        /// </summary>
        public double SxAnc { get; set; }

        /// <summary>
        /// Gets the smallest center distance between all the anchors in the group along Y axis 
        /// </summary>
        public double SyAnc { get; set; }

        /// <summary>
        /// Set by CalculateDefaultCaValues to the smallest single edge distance of any anchor, read
        /// from each geometry's EdgeDistances.
        /// </summary>
        public double DefaultCaMin { get; set; }
        public double DefaultAnc { get; set; }
        /// <summary>
        /// Set by SetHeff when defaultCalculation is true, with no reduction applied; GetHeff
        /// returns it for the default CalculationMode.
        /// </summary>
        public double DefaultHeff { get; set; }

        #endregion IAncAnchorGeometry

        public IList<AnchorGeometry> ListOfAnchorGeoms { get; set; }
        public int LoadCaseId { get; set; }
        /// <summary>
        /// Sum of only the positive axial forces, accumulated by CalculateIntegralAxialForces; it
        /// is the divisor for cX, cY, eNx and eNy.
        /// </summary>
        public double FtPos { get; set; }
        public double PsiEcN { get; set; }
        public IPoint3D GeomCenterPoint { get; set; }

        public AnchorBatch()
        {
            ListOfAnchorGeoms = new List<AnchorGeometry>();
        }

        public void AddAnchorGeom(AnchorGeometry anchorGeom)
        {
            ListOfAnchorGeoms.Add(anchorGeom);
        }

        /// <summary>
        /// AddRange runs only while the list is a List&lt;AnchorGeometry&gt;; if the setter
        /// assigned another IList implementation, the call adds nothing.
        /// </summary>
        public void AddAnchorGeoms(IList<AnchorGeometry> anchorGeoms)
        {
            (ListOfAnchorGeoms as List<AnchorGeometry>)?.AddRange(anchorGeoms);
        }

        /// <summary>
        /// For each load case, every anchor found in that case's BoltsForces by UniqueId gets one
        /// force entry under the load case key. Qy and Qz are summed over all its shear planes, N
        /// comes from the first shear plane, and moments are zero. Anchors absent from a load case
        /// get no entry for it.
        /// </summary>
        public void CalculateAnchorsInternalForces(IDictionary<int, PrideZa.ConnectionBasicTypes.BoltInternalForces> anchorInternalForcesLoadCases)
        {
            foreach (KeyValuePair<int, PrideZa.ConnectionBasicTypes.BoltInternalForces> loadCase in anchorInternalForcesLoadCases)
            {
                foreach (AnchorGeometry anchorGeom in ListOfAnchorGeoms)
                {
                    if (loadCase.Value.BoltsForces.TryGetValue(anchorGeom.Anchor.UniqueId, out PrideZa.ConnectionBasicTypes.BoltInternalForcesShearPlanes shearPlanes))
                    {
                        double qY = 0;
                        double qZ = 0;
                        foreach (GALVENO.Analysis.IInternalForce shearPlane in shearPlanes)
                        {
                            qY += shearPlane.Qy;
                            qZ += shearPlane.Qz;
                        }
                        // Example: shear planes with Qy 3 and 5 give Qy 8, while N is the first
                        // plane's value rather than a sum.
                        anchorGeom.InternalForces.Add(loadCase.Key, new GALVENO.Common.InternalForce(shearPlanes.FirstOrDefault().N, qY, qZ, 0, 0, 0));

                    }
                }
            }
        }

        /// <summary>
        /// Membership is by anchor UniqueId, so a separately created geometry for the same anchor
        /// counts as present.
        /// </summary>
        public bool IsAnchorGeomInBatch(AnchorGeometry anchorGeom)
        {
            return ListOfAnchorGeoms.Any(a => CalcHelper.AreAnchorsEqual(a.Anchor, anchorGeom.Anchor));
        }

        //calculate the edge distances for each anchor geometry
        public void ExecuteAnchorGeomSpecificCalculations()
        {
            // Each anchor is measured against the outline of its own grid's concrete block. The
            // stored EdgeDistances feed CalculateDefaultCaValues and the blow-out C1/C2 distances,
            // so this must run before those.
            foreach (AnchorGeometry anchorGeom in ListOfAnchorGeoms)
            {
                anchorGeom.EdgeDistances = AnalyticGeometryCalculator.Point2SegmentsDistances(anchorGeom.PositionInGCS, anchorGeom.AnchorGrid.ConcreteBlock.Geometry.Outline.Segments.ToList());
            }
        }

        /// <summary>
        /// Both branches take the larger of CaMax / 1.5 and the larger spacing / 3, capped by the
        /// first anchor's length. Example: CaMax 300, SxAnc 150, SyAnc 200 and length 500 give
        /// max(200, 66.7) = 200; the cap leaves 200, and a reduction of 20 makes Heff 180.
        /// </summary>
        public void SetHeff(double reduction, bool defaultCalculation = false)
        {
            // The default branch writes only DefaultHeff and ignores reduction; the other branch
            // writes Heff and HeffReduction.
            if (defaultCalculation)
            {
                double valCan = CaMax / 1.5;
                double valS = Math.Max(SxAnc, SyAnc) / 3;
                DefaultHeff = Math.Min(GetDefaultAnchorBatchLength(), Math.Max(valCan, valS));
            }
            else
            {
                HeffReduction = (reduction != 0) ? reduction : 0;
                double valCan = CaMax / 1.5;
                double valS = Math.Max(SxAnc, SyAnc) / 3;
                Heff = Math.Min(GetDefaultAnchorBatchLength(), Math.Max(valCan, valS)) - reduction;
            }
        }

        /// <summary>
        /// The first anchor's length stands for the whole batch.
        /// </summary>
        public double GetDefaultAnchorBatchLength()
        {
            return ListOfAnchorGeoms.FirstOrDefault().Anchor.Length;
        }
        public double GetHeff(CalculationMode calculationMode)
        {
            // Any mode other than the enum's default value selects the reduced Heff.
            if (calculationMode != default(CalculationMode))
            {
                return Heff;
            }
            else
            {
                return DefaultHeff;
            }
        }

        /// <summary>
        /// The first geometry's block is used for the whole batch.
        /// </summary>
        public IConcreteBlock GetConcreteBlock()
        {
            return ListOfAnchorGeoms.FirstOrDefault().AnchorGrid.ConcreteBlock;
        }

        /// <summary>
        /// Adds onto the current Ft and FtPos instead of overwriting them, so both must be zero
        /// before a load case is summed. Ft gets the signed total and FtPos only the tensile parts.
        /// Example: forces 10, -4 and 6 give Ft 12 and FtPos 16.
        /// </summary>
        public void CalculateIntegralAxialForces(int loadCaseId)
        {
            foreach (AnchorGeometry anchorGeom in ListOfAnchorGeoms)
            {
                anchorGeom.InternalForces.TryGetValue(loadCaseId, out GALVENO.Common.InternalForce internalForce);
                Ft += internalForce.N;
                FtPos += (internalForce.N > 0) ? internalForce.N : 0;
            }
        }

        public IList<AnchorGeometry> GetTensionedAnchorGeoms(int loadCase = 0)
        {
            IList<AnchorGeometry> anchors = new List<AnchorGeometry>();
            foreach (AnchorGeometry anchorGeom in ListOfAnchorGeoms)
            {
                // Load case 0 returns every anchor regardless of forces. Any other id returns only
                // anchors that have an entry for that case with N > 0.
                if (loadCase == 0 || anchorGeom.InternalForces.TryGetValue(loadCase, out GALVENO.Common.InternalForce internalForce) && internalForce.N > 0)
                {
                    anchors.Add(anchorGeom);
                }
            }
            return anchors;
        }

        public void CalculateAnchorsSpacing()
        {
            // A single anchor has no neighbour, so both spacings are zero.
            if (ListOfAnchorGeoms.Count == 1)
            {
                SxAnc = SyAnc = 0;
                return;
            }

            // For three or more anchors with equal consecutive distances, both spacings become the
            // distance between the first two anchors.
            if (CalcHelper.IsGridPolar(ListOfAnchorGeoms))
            {
                SxAnc = SyAnc = CalcHelper.GetDistanceBetweenAnchors(ListOfAnchorGeoms.FirstOrDefault(), ListOfAnchorGeoms[1]);
                return;
            }

            // Otherwise coordinates are compared in the concrete block's local system, so SxAnc
            // and SyAnc follow the block axes.
            IMatrix44 concreteBlockLCS = GetConcreteBlock().LCS;
            var anchorLCSPositions = ListOfAnchorGeoms.Select(anchor => concreteBlockLCS.TransformToLCS(anchor.PositionInGCS)).ToArray();

            var listOfDistX = new List<double>();
            var listOfDistY = new List<double>();

            for (int i = 0; i < ListOfAnchorGeoms.Count; i++)
            {
                for (int j = 0; j < ListOfAnchorGeoms.Count; j++)
                {
                    if (i != j)
                    {
                        double distX = Math.Abs(anchorLCSPositions[i].X - anchorLCSPositions[j].X);
                        // Differences below 0.001 count as aligned and are skipped, so anchors on
                        // a common line do not produce a zero spacing. Example: anchors at (0,0),
                        // (100,0), (0,150) and (100,150) give SxAnc 100 and SyAnc 150.
                        if (distX >= 0.001)
                        {
                            listOfDistX.Add(distX);
                        }

                        double distY = Math.Abs(anchorLCSPositions[i].Y - anchorLCSPositions[j].Y);
                        if (distY >= 0.001)
                        {
                            listOfDistY.Add(distY);
                        }
                    }
                }
            }

            // If all anchors share a coordinate, no difference survives and that spacing is 0.
            SxAnc = (listOfDistX.Any()) ? listOfDistX.Min() : 0;
            SyAnc = (listOfDistY.Any()) ? listOfDistY.Min() : 0;
        }

        /// <summary>
        /// Works on global X and Y, and Distinct uses exact equality. Anchors varying in both X and
        /// Y return false with maxSpacing 0. A single line returns the largest gap between
        /// neighbouring sorted coordinates, and true when that gap is non-zero. Example: X values
        /// 250, 0 and 100 sort to 0, 100, 250; the gaps are 100 and 150, so maxSpacing is 150.
        /// </summary>
        public bool CalculateAnchorsSpacing_BlowOut(out double maxSpacing)
        {
            var distinctValuesX = ListOfAnchorGeoms.Select(a => a.PositionInGCS.X).Distinct().ToList();
            var distinctValuesY = ListOfAnchorGeoms.Select(a => a.PositionInGCS.Y).Distinct().ToList();
            maxSpacing = 0;

            if (distinctValuesX.Count() > 1 && distinctValuesY.Count() > 1)
            {
                return false;
            }

            //The case where grid has multiple rows of anchors
            if (distinctValuesX.Count() > 1)
            {
                distinctValuesX.Sort();
                for (int i = 0; i < distinctValuesX.Count() - 1; i++)
                {
                    maxSpacing = Math.Max(maxSpacing, Math.Abs(distinctValuesX[i + 1] - distinctValuesX[i]));
                }
            }
            //The case where grid has multiple columns of anchors
            else if (distinctValuesY.Count() > 1)
            {
                distinctValuesY.Sort();
                for (int i = 0; i < distinctValuesY.Count() - 1; i++)
                {
                    maxSpacing = Math.Max(maxSpacing, Math.Abs(distinctValuesY[i + 1] - distinctValuesY[i]));
                }
            }
            return !(maxSpacing == 0);
        }

        public void CalculateCaValues()
        {
            // Needs at least three outline segments. CaMin is the smallest per-edge distance and
            // CaMax the third smallest. Example: 80, 120, 200 and 400 give CaMin 80 and CaMax 200.
            var edgeDistances = GetCaCalculationRelevantEdgeDistances().Values.ToList();
            edgeDistances.Sort();
            CaMin = edgeDistances[0];
            CaMax = edgeDistances[2];
        }

        /// <summary>
        /// For each outline segment of the batch's block, keeps the distance of the anchor nearest
        /// to that edge, so each edge contributes exactly one value.
        /// </summary>
        private IDictionary<ISegment3D, double> GetCaCalculationRelevantEdgeDistances()
        {
            IDictionary<ISegment3D, double> edgeDistances = new Dictionary<ISegment3D, double>();
            IConcreteBlock block = GetConcreteBlock();
            Vector3D blockNormal = new Vector3D();
            // The block normal is computed once and combined with each segment vector below to
            // form that edge's measuring direction.
            GALVENO.Geometry3D.GeomOperation.GetNormal(block.Geometry.Outline, ref blockNormal);
            foreach (ISegment3D seg in block.Geometry.Outline.Segments)
            {
                double minDistance = double.MaxValue;
                Vector3D segDirectionVector = AnalyticGeometryCalculator.GetVectorFromSegment(seg) * blockNormal;
                foreach (AnchorGeometry anchorGeom in ListOfAnchorGeoms)
                {
                    // The nearest point is searched on a polyline made of this one segment only,
                    // so the distance refers to this edge alone.
                    IPoint3D nearestPoint = GALVENO.Geometry3D.GeomOperation.GetNearestPoint(new PolyLine3D(new List<ISegment3D>() { seg }), anchorGeom.PositionInGCS);
                    double distance = Math.Abs(AnalyticGeometryCalculator.GetVectorFromPoints(anchorGeom.PositionInGCS, nearestPoint) | segDirectionVector.Normalize);
                    minDistance = Math.Min(minDistance, distance);
                }
                edgeDistances.Add(seg, minDistance);
            }
            return edgeDistances;
        }

        /// <summary>
        /// Returns the first anchor's stored edge distance to the segment, which must already have
        /// been filled by ExecuteAnchorGeomSpecificCalculations.
        /// </summary>
        public double CalculateBlowOutC1Distance(ISegment3D segment)
        {
            return (double)ListOfAnchorGeoms.FirstOrDefault().GetEdgeDistance(segment);
        }
        /// <summary>
        /// Takes the two outline segments next to the given segment, wrapping at the list ends, and
        /// returns the smallest edge distance of any anchor to either of them. The segment must be
        /// one of the first anchor's block outline segments.
        /// </summary>
        public double CalculateBlowOutC2Distance(ISegment3D segment)
        {
            double minDistance = double.MaxValue;
            IList<ISegment3D> segList = ListOfAnchorGeoms.FirstOrDefault().AnchorGrid.ConcreteBlock.Geometry.Outline.Segments.ToList();
            (int j, int k) = CalcHelper.GetAdjacentIndexes(segList.IndexOf(segment), segList.Count);
            foreach (AnchorGeometry anchorGeom in ListOfAnchorGeoms)
            {
                minDistance = Math.Min(minDistance, (double)anchorGeom.GetEdgeDistance(segList[j]));
                minDistance = Math.Min(minDistance, (double)anchorGeom.GetEdgeDistance(segList[k]));
            }
            return minDistance;
        }

        public void CalculateDefaultCaValues()
        {
            // Seeded with MaxValue so the first anchor's smallest distance replaces it; an empty
            // batch leaves it at MaxValue.
            DefaultCaMin = double.MaxValue;
            foreach (AnchorGeometry anchorGeometry in ListOfAnchorGeoms)
            {
                // Each anchor needs at least one edge distance, since index 0 of the sorted copy
                // is read.
                List<double> edgeDistancesValues = new List<double>(anchorGeometry.EdgeDistances.Values);
                edgeDistancesValues.Sort();
                DefaultCaMin = Math.Min(DefaultCaMin, edgeDistancesValues[0]);
            }
        }

        /// <summary>
        /// Requires FtPos from CalculateIntegralAxialForces for the same load case, and at least
        /// one tensioned anchor, since Average throws on an empty sequence. All coordinates are in
        /// the block's local system.
        /// </summary>
        public void CalculateTensionForceEccentricity(int loadCaseId)
        {
            IList<AnchorGeometry> tensionAnchors = GetTensionedAnchorGeoms(loadCaseId);
            IMatrix44 crtBlockLCS = GetConcreteBlock().LCS;
            double averageX = tensionAnchors.Average(a => crtBlockLCS.TransformToLCS(a.PositionInGCS).X);
            double averageY = tensionAnchors.Average(a => crtBlockLCS.TransformToLCS(a.PositionInGCS).Y);
            double totalMomentN1Y = 0;
            double totalMomentN1X = 0;

            foreach (var anchorGeometry in tensionAnchors)
            {
                // The indexer needs an entry for the load case; GetTensionedAnchorGeoms with a
                // non-zero id only returns anchors that have one.
                double force = anchorGeometry.InternalForces[loadCaseId].N;
                totalMomentN1Y += force * (crtBlockLCS.TransformToLCS(anchorGeometry.PositionInGCS).Y);
                totalMomentN1X += force * (crtBlockLCS.TransformToLCS(anchorGeometry.PositionInGCS).X);
            }
            //Set cX and cY
            cX = totalMomentN1X / FtPos;
            cY = totalMomentN1Y / FtPos;

            // The eccentricities are the distances from the plain average of the tensioned anchors
            // to the force-weighted resultant. Example: anchors at X 0 and 200 with N 10 and 30
            // give FtPos 40, cX 6000 / 40 = 150, average 100 and eNx 50.
            eNx = Math.Abs((totalMomentN1X / FtPos) - averageX);
            eNy = Math.Abs((totalMomentN1Y / FtPos) - averageY);
        }
    }
}
