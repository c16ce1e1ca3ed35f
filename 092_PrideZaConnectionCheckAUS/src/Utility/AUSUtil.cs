/*
 * Static helpers for AUS connection checks: bolt pre-tension by diameter and bolt ultimate
 * strength, plate strength chosen by thickness, a reduction factor for oversized holes, and bolt
 * core area fitted from tensile area. The methods share no state, so they can be called in any
 * order; diameters are matched as metre values such as 0.016.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.StructModel.Libraries.Material.AUS;
using SyneLin.MprlModel.Material;

namespace PrideZa.ConnectionCheckAUS.Utility
{
    public static class AUSUtil
    {
        /// <summary>
        /// Tab. 13.5.2(A): Minimum pre-tension force of bolts
        /// </summary>
        public static double GetMinimumPreBoltTension(IConnector preBolt)
        {
            // Bolts with fu at or above 1040000000 take the higher tension row; all others take
            // the lower row.
            if (preBolt.Properties.fu >= 1040000000)
            {
                // Only an exact match of a listed diameter returns a table value.
                switch (preBolt.Properties.Diameter)
                {
                    case 0.016: return 130000;
                    case 0.020: return 205000;
                    case 0.024: return 295000;
                    case 0.030: return 465000;
                    case 0.036: return 680000;
                }
                // Unlisted diameters fall back to tensile area times 830000000, so an area of
                // 0.000157 gives about 130310.
                return preBolt.Properties.ConnectorTensileArea * 830000000;
            }
            switch (preBolt.Properties.Diameter)
            {
                case 0.016: return 95000;
                case 0.020: return 145000;
                case 0.024: return 210000;
                case 0.030: return 335000;
                case 0.036: return 490000;
            }
            return preBolt.Properties.ConnectorTensileArea * 600000000;
        }

        /// <summary>
        /// Gets the strength of the plate material for the plate thickness
        /// </summary>
        public static MaterialStrength GetPlateMaterialStrength(IOpenPlate plate)
        {
            IMatSteelAUS plateMat = ((IWeldable)plate).Material as IMatSteelAUS;

            var materialStrengths = new List<MaterialStrength>();
            if (plateMat.MaterialStrength != null)
            {
                // The first entry whose MaxThickness exceeds the plate thickness wins, so list
                // order matters; List.Find returns null when no entry matches.
                return plateMat.MaterialStrength.List.Find(mat => ((IWeldable)plate).Thickness < mat.MaxThickness);
            }
            else
            {
                // Without a strength list, the material's plain fy and fu are used whatever the
                // thickness.
                return new MaterialStrength() { Fy = (((IWeldable)plate).Material as IMatSteel).fy, Fu = (((IWeldable)plate).Material as IMatSteel).fu };
            }
        }

        public static double GetFactorForDifferentHoleTypes(IConnector connector)
        {
            //Hole size determined with
            //AS 4100 section lable "17.3.3.2  2(a) 2(b) 3(a)"
            //AS 5100 section label "13.2.1.2 2(a) 2(b) 3(a)"
            var holeType = connector.Properties.BoreHole;
            var diameter = connector.Properties.Diameter;
            var sizeFactor = connector.Properties.SizeFactor;

            // normal holes
            if (!(sizeFactor > 1))
                return 1;

            // For diameter 0.02 the limit is max(0.0266, 0.03) = 0.03, so a product at or below
            // 0.03 gives 0.85 and anything larger gives 0.7.
            if(sizeFactor * holeType <= Math.Max(1.33*diameter, diameter+0.01))
            {
                return 0.85;  //d_ch_3
            }
            else
            {
                return 0.7;  //d_ch_2
            }
        }

        public static double GetConnectorCoreArea(double connectorTensileArea)
        {
            // The area is scaled to mm², passed through the quadratic fit, then scaled back, so
            // 157 mm² gives about 143.5 mm².
            return (0.0000163 * Math.Pow(connectorTensileArea * 1e6, 2) + 0.91682 * connectorTensileArea * 1e6 - 0.85375) / 1e6;
        }
    }
}
