/*
 * Gives the India-code detailing limits for bolts and welds. Bolt edge distance scales the bore
 * hole by a setup coefficient, and bolt spacing pairs a setup coefficient with the nominal
 * diameter. The weld minimum leg size comes from a thickness-banded table. Maximum leg size,
 * minimum weld length and minimum plate thicknesses impose no limit.
 */
using SyneLin.Connections.Model;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.Connections.Data;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.IS
{
    public class DetailingConstraintsIS : IDetailingConstraints
    {
        #region Private fields

        /// <summary>
        /// Keys are ascending upper bounds on the thickest connected part, and values are the
        /// minimum leg size for that band; the double.MaxValue key catches every larger thickness.
        /// </summary>
        private readonly Dictionary<double, double> FilletWeldMinLegSizeAllowed = new()
        {
            {0.010, 0.003 },
            {0.020, 0.005 },
            {0.032, 0.006 },
            {double.MaxValue, 0.010 }
        };

        #endregion

        #region IBoltDetailingConstraints

        /// <summary>
        /// The connection setup's edge coefficient times the bore hole, for example 1.5 × 0.022 =
        /// 0.033.
        /// </summary>
        public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
        {
            return boltDetailingData.ConnectionSetup.DistanceDiameterEdge * boltDetailingData.Connector.Properties.BoreHole;
        }

        public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
        {
            throw new NotImplementedException("DetailingConstraintsIS - not implemented constraint");
        }

        /// <summary>
        /// Zero sets no minimum plate thickness for bolts; GetMinimumPlateThicknessForWelds does
        /// the same for welds.
        /// </summary>
        public double GetMinimumPlateThicknessForBolts()
        {
            return 0;
        }

        public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
        {
            throw new NotImplementedException("DetailingConstraintsIS - not implemented constraint");
        }

        #endregion

        #region IWeldDetailingConstraints

        public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
        {
            double weldMinValue = 0;
            // Takes the first band, in enumeration order, whose bound is at or above the
            // thickness, so the table's insertion order must stay ascending. A thickness of 0.015
            // skips 0.010 and stops at 0.020, giving 0.005. Exactly 0.010 gives 0.003 because the
            // test is inclusive. A NaN thickness matches nothing and returns 0.
            foreach (var item in FilletWeldMinLegSizeAllowed)
            {
                if (weldDetailingData.ConnPartsMaxThickness <= item.Key)
                {
                    weldMinValue = item.Value;
                    break;
                }
            }
            return weldMinValue;
        }

        public double GetWeldMaxLegSize(IWeldDetailingData weldDetailingData)
        {
            // no limitation
            return double.MaxValue;
        }
        
        /// <summary>
        /// The lap-joint maximum leg equals the thickness of the plate connected by its edge, with
        /// no reduction.
        /// </summary>
        public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
        {
            return
                weldDetailingData.ThicknessOfPlateConnectedByEdge;
        }

        public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
        {
            // no limitation
            return 0;
        }

        public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
        {
            throw new NotImplementedException("DetailingConstraintsIS - not implemented constraint");
        }

        public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
        {
            throw new NotImplementedException("DetailingConstraintsIS - not implemented constraint");
        }

        public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
        {
            return 0;
        }

        #endregion

        #region IPinDetailingConstraints

        public double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            throw new NotImplementedException("DetailingConstraintsIS - not implemented constraint");
        }

        public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            throw new NotImplementedException("DetailingConstraintsIS - not implemented constraint");
        }

        #endregion

        #region Public generic Methods

        /// <summary>
        /// For bolts the coefficient comes straight from the connection setup, independent of plate
        /// material.
        /// </summary>
        public double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData)
        {
            if (boltDetailingData.IsAnchor == false)
            {
                return
                    boltDetailingData.ConnectionSetup.DistanceDiameterBetween;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Spacing is based on the nominal diameter, whereas the minimum edge distance above uses
        /// the bore hole.
        /// </summary>
        public double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData)
        {
            return
                boltDetailingData.Connector.Properties.Diameter;
        }

        #endregion
    }
}
