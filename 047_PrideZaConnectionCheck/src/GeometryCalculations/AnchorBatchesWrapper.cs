/*
 * Groups tensioned anchors into batches that share a tension breakout cone, then runs per-batch
 * calculations. SetInternalAnchorBatches must come first: for every anchor it builds a batch of
 * that anchor and all anchors within 3× its length along both in-plane axes, then merges
 * overlapping batches until no two share an anchor. Both Execute methods then iterate
 * ListOfAnchorBatches; before SetInternalAnchorBatches runs, that list is empty and they do
 * nothing. CalculateHeff is a static helper that derives a batch's heff from its distance to the
 * other batches.
 */
namespace PrideZa.ConnectionCheck.GeometryCalculations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;

    public class AnchorBatchesWrapper
    {
        private IList<AnchorGeometry> TensionedAnchorGeoms { get; }

        public IList<AnchorBatch> ListOfAnchorBatches { get; set; }

        public AnchorBatchesWrapper(IList<AnchorGeometry> tensionedAnchorGeoms)
        {
            this.TensionedAnchorGeoms = tensionedAnchorGeoms;
            this.ListOfAnchorBatches = new List<AnchorBatch>();
        }

        public void SetInternalAnchorBatches(int loadCaseId = 0)
        {
            this.ListOfAnchorBatches = this.GetAnchorBatchesThatFormCommonTensionBreakoutCone(loadCaseId);
            this.ListOfAnchorBatches = MergeAnchorBatches(this.ListOfAnchorBatches);
        }

        /// <summary>
        /// Gives one batch per tensioned anchor, so batches overlap; for example, A near B and B
        /// near C, with A far from C, gives {A,B}, {A,B,C} and {B,C}.
        /// </summary>
        private IList<AnchorBatch> GetAnchorBatchesThatFormCommonTensionBreakoutCone(int loadCaseId)
        {
            IList<AnchorBatch> listOfAnchorBatches = new List<AnchorBatch>();
            foreach (var anchorGeom in this.TensionedAnchorGeoms)
            {
                var currAnchorBatch = new AnchorBatch();
                currAnchorBatch.AddAnchorGeom(anchorGeom);
                currAnchorBatch.LoadCaseId = loadCaseId;
                foreach (var otherAnchorGeom in this.TensionedAnchorGeoms)
                {
                    if (anchorGeom.Anchor.UniqueId != otherAnchorGeom.Anchor.UniqueId &&
                        DoAnchorsFormCommonTensionBreakoutCone(anchorGeom, otherAnchorGeom))
                    {
                        currAnchorBatch.AddAnchorGeom(otherAnchorGeom);
                    }
                }

                listOfAnchorBatches.Add(currAnchorBatch);
            }

            return listOfAnchorBatches;
        }

        /// <summary>
        /// Finds the first pair of batches that share an anchor UniqueId, unions batch j into batch
        /// i, removes j and restarts by recursion, so chains merge transitively and the example
        /// above becomes {A,B,C}. The surviving batch object is batch i, so it keeps that batch's
        /// LoadCaseId.
        /// </summary>
        private static IList<AnchorBatch> MergeAnchorBatches(IList<AnchorBatch> listOfAnchorBatches)
        {
            for (int i = 0; i < listOfAnchorBatches.Count; i++)
            {
                for (int j = i + 1; j < listOfAnchorBatches .Count; j++)
                {
                    var currAnchorIDs = listOfAnchorBatches[i].ListOfAnchorGeoms.Select(ag => ag.Anchor.UniqueId).OrderBy(n => n);
                    var compAnchorIDs = listOfAnchorBatches[j].ListOfAnchorGeoms.Select(ag => ag.Anchor.UniqueId).OrderBy(n => n);

                    if (currAnchorIDs.Intersect(compAnchorIDs).Any())
                    {
                        var union = listOfAnchorBatches[i].ListOfAnchorGeoms.Union(listOfAnchorBatches[j].ListOfAnchorGeoms);
                        listOfAnchorBatches[i].ListOfAnchorGeoms = union.ToList();
                        listOfAnchorBatches.RemoveAt(j);
                        return MergeAnchorBatches(listOfAnchorBatches);
                    }
                }
            }

            return listOfAnchorBatches;
        }

        /// <summary>
        /// For each other batch closer than 1.5·(Lcurr+Lcomp), heff is set to (1.5·(Lcurr+Lcomp) −
        /// distance)/3, and a later qualifying batch overwrites an earlier one. For example,
        /// lengths 100 and 100 at distance 200 give (300 − 200)/3 ≈ 33.3; with no close batch heff
        /// is 0.
        /// </summary>
        public static void CalculateHeff(AnchorBatch currentAnchorBatch, IList<AnchorBatch> anchorBatches)
        {
            double heff = 0;
            foreach (var anchorBatchToCompare in anchorBatches)
            {
                if (!CalcHelper.AreAnchorBatchesEqual(currentAnchorBatch, anchorBatchToCompare))
                {
                    double distanceBetweenAnchorBatches =
                    CalcHelper.GetDistanceBetweenAnchorBatches(currentAnchorBatch, anchorBatchToCompare);
                    double defaultLengthCurr = currentAnchorBatch.GetDefaultAnchorBatchLength();
                    double defaultLengthComp = anchorBatchToCompare.GetDefaultAnchorBatchLength();

                    if (distanceBetweenAnchorBatches < (1.5 * (defaultLengthCurr + defaultLengthComp)))
                    {
                        heff = (1.5 * (defaultLengthCurr + defaultLengthComp) - distanceBetweenAnchorBatches) / 3;
                    }
                }
            }

            currentAnchorBatch.SetHeff(heff);
        }

        private static bool DoAnchorsFormCommonTensionBreakoutCone(AnchorGeometry anchorGeometry, AnchorGeometry anchorGeometryToCompare)
        {
            if (anchorGeometry.Anchor.UniqueId == anchorGeometryToCompare.Anchor.UniqueId)
            {
                return false;
            }

            // For example, a length of 100 gives a limit of 300.0001, so anchors exactly 300 apart
            // in X and 0 in Y share a cone.
            double defaultRectangleSize = 3 * anchorGeometry.Anchor.Length;

            // If areas coincidently end in a line (exactly matching points/segments), an incorrect measure will be given.
            // Thus introducing small increment for comparison
            defaultRectangleSize += 0.0001;

            var currentAnchorGridLcs = anchorGeometry.AnchorGrid.LCS;
            var compAnchorGridLcs = anchorGeometryToCompare.AnchorGrid.LCS;

            // Each position goes to GCS through its own grid's LCS and then into the first
            // anchor's grid LCS, so both offsets are measured along the first grid's axes.
            var currAnchorGCS = currentAnchorGridLcs.TransformToGCS(new Point3D(anchorGeometry.Anchor.PositionInGrid.X, anchorGeometry.Anchor.PositionInGrid.Y, 0));
            var compAnchorGCS = compAnchorGridLcs.TransformToGCS(new Point3D(anchorGeometryToCompare.Anchor.PositionInGrid.X, anchorGeometryToCompare.Anchor.PositionInGrid.Y, 0));

            var currAnchorLCS = currentAnchorGridLcs.TransformToLCS(currAnchorGCS);
            var compAnchorLCS = currentAnchorGridLcs.TransformToLCS(compAnchorGCS);

            var distX = Math.Abs(currAnchorLCS.X - compAnchorLCS.X);
            var distY = Math.Abs(currAnchorLCS.Y - compAnchorLCS.Y);

            if ((distX < defaultRectangleSize)&& (distY < defaultRectangleSize))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For each batch, the axial forces are calculated first and then the tension eccentricity,
        /// both for the given load case.
        /// </summary>
        public void ExecuteAnchorBatchForceSpecificCalculations(int loadCaseId)
        {
            foreach (var anchorBatch in this.ListOfAnchorBatches)
            {
                anchorBatch.CalculateIntegralAxialForces(loadCaseId);
                anchorBatch.CalculateTensionForceEccentricity(loadCaseId);
            }
        }

        /// <summary>
        /// Default Ca values are computed only when requested, and always before spacing and Ca
        /// values for the same batch.
        /// </summary>
        public void ExecuteAnchorBatchGeometrySpecificCalculations(bool defaultCalculation = false)
        {
            foreach (var anchorBatch in this.ListOfAnchorBatches)
            {
                if (defaultCalculation)
                {
                    anchorBatch.CalculateDefaultCaValues();
                }

                anchorBatch.CalculateAnchorsSpacing();
                anchorBatch.CalculateCaValues();
            }
        }
    }
}
