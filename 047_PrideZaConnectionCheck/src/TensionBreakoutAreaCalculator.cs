/*
 * Computes the tension breakout area of an anchor batch in the base plate's local system, taken
 * from the first anchor's grid. It projects the block outline's corners and the anchor positions
 * into that system and takes a radius of 1.5 × heff plus a washer-based offset. The anchors' box
 * is grown by that radius and limited to the block's box. That box and the anchor coordinates then
 * go to CoreCalculationsWrapper, which returns the area.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;
using LanguageExt;
using System;
using System.Linq;

namespace PrideZa.ConnectionCheck
{
    public class TensionBreakoutAreaCalculator
    {
        private GeometryCalculations.AnchorBatch AnchorBatch { get; }
        private SyneLin.WsLibCssService.CodeType CodeType { get; }

        public TensionBreakoutAreaCalculator(GeometryCalculations.AnchorBatch anchorBatch, SyneLin.WsLibCssService.CodeType codeType)
        {
            AnchorBatch = anchorBatch;
            CodeType = codeType;
        }

        /// <summary>
        /// Half the washer size for cast and post-installed anchors, read from the first anchor's
        /// grid, and 0 for any other type; the batch must hold at least one anchor geometry, or
        /// anchorGeom is null.
        /// </summary>
        private double GetAncOffset(SyneLin.WsLibCssService.CodeType codeType)
        {
            AnchorGeometry anchorGeom = AnchorBatch.ListOfAnchorGeoms.FirstOrDefault();
            SyneLin.Connections.Data.AnchorType anchorType = anchorGeom.AnchorGrid.AnchorTypeData;

            if (anchorType == SyneLin.Connections.Data.AnchorType.Cast || anchorType == SyneLin.Connections.Data.AnchorType.PostInstalled)
            {
                double diameter = anchorGeom.AnchorGrid.AnchorTypeDataSize;
                return 0.5 * CalculatorOperations.GetWasherSizeForConeAreaCalculation(codeType, diameter);
            }

            return 0;
        }

        public double CalculateAncAreaCore(GeometryCalculations.CalculationMode calculationMode)
        {
            var concreteBlock = AnchorBatch.GetConcreteBlock();
            var basePlateLCS = this.AnchorBatch.ListOfAnchorGeoms.FirstOrDefault().AnchorGrid.LCS;
            var outline = concreteBlock.Geometry.Outline;
            // Each segment contributes only its start point; the block's box is built from these.
            var flattenCrtVertices = outline.Segments.Select(s => basePlateLCS.TransformToLCS(s.StartPoint)).ToList();
            var flattenCrtVertices_xCoords = flattenCrtVertices.Select(v => v.X).ToArray();
            var flattenCrtVertices_yCoords = flattenCrtVertices.Select(v => v.Y).ToArray();
            var flattenAnchorGeomVertices = AnalyticGeometryCalculator.FlattenVertices(this.AnchorBatch.ListOfAnchorGeoms.Select(a => basePlateLCS.TransformToLCS(a.PositionInGCS)).ToList());
            var flattenAnchorGeomVertices_xCoords = flattenAnchorGeomVertices.Select(v => v.X).ToArray();
            var flattenAnchorGeomVertices_yCoords = flattenAnchorGeomVertices.Select(v => v.Y).ToArray();
            var heff = AnchorBatch.GetHeff(calculationMode);
            var ancOffset = GetAncOffset(CodeType);

            // Example: anchor X from 100 to 300, heff 100 and offset 10 give radius 160 and a
            // grown range of -60 to 460; a block X range of 0 to 400 then sets Left 0 and Right
            // 400.
            var boundingBox = GetCrtBlockEffectiveBoundingBox(flattenCrtVertices_xCoords, flattenCrtVertices_yCoords, flattenAnchorGeomVertices_xCoords, flattenAnchorGeomVertices_yCoords, 1.5 * heff + ancOffset);

            // The wrapper is disposed as the method returns, after the area has been computed.
            using var coreCalculation = new CoreCalculationsWrapper(boundingBox.Right, boundingBox.Top, boundingBox.Left, boundingBox.Bottom, 1E-03);

            return coreCalculation.CalculateTensionBreakOutArea(flattenAnchorGeomVertices_xCoords, flattenAnchorGeomVertices_yCoords, 1.5 * heff + ancOffset);
        }

        private PrideZa.ConnectionBasicTypes.Data.BoundingBox GetCrtBlockEffectiveBoundingBox(double[] flattenCrtVertices_xCoords, double[] flattenCrtVertices_yCoords, double[] flattenAnchorGeomVertices_xCoords, double[] flattenAnchorGeomVertices_yCoords, double totalOffset)
        {
            return new PrideZa.ConnectionBasicTypes.Data.BoundingBox()
            {
                Right = Math.Min(flattenCrtVertices_xCoords.Max(), flattenAnchorGeomVertices_xCoords.Max() + totalOffset),
                Top = Math.Min(flattenCrtVertices_yCoords.Max(), flattenAnchorGeomVertices_yCoords.Max() + totalOffset),
                Left = Math.Max(flattenCrtVertices_xCoords.Min(), flattenAnchorGeomVertices_xCoords.Min() - totalOffset),
                Bottom = Math.Max(flattenCrtVertices_yCoords.Min(), flattenAnchorGeomVertices_yCoords.Min() - totalOffset)
            };
        }
    }
}
