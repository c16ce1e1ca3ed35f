/*
 * Supplies the CHN-specific resistances and factors that ICodeBridge asks for. Bolt resistances
 * and preload are delegated to GenericCalculators.GenericCalculatorCHN and UtilCHN, using values
 * read from BoltData, and many other members return fixed factors such as 1.0. The class has no
 * fields, so its members can be called in any order. Design yield strength comes from the
 * material's own table through a ratio on fy. UpdateFrictionData writes slip-limit values straight
 * into the IPBush20 it receives.
 */
using AnalysisModel;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.CHN;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System;
using SyneLin.WsLibCss.Material;
using PrideZa.ConnectionBasicTypes;

namespace AnalysisModelCreatorConnection
{
    public class CodeBridgeCHN : ICodeBridge
    {
        public CodeBridgeCHN()
        {
        }

        public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, IMatSteel plateMaterial)
        {

            // Bearing is computed from the bolt diameter and assembly name together with the plate
            // fu and thickness.
            return GenericCalculators.GenericCalculatorCHN.BoltBearingResistance(boltData.Diameter, boltData.BoltAssemblyName, plateFu, plateThickness);
        }

        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            return GenericCalculators.GenericCalculatorCHN.GetPreloadedForce(boltData.Connector);
        }

        public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
        {
            return GenericCalculators.GenericCalculatorCHN.BoltShearResistance(boltData.Fub, boltData.GrossArea);
        }

        public double BoltTensionResistance(BoltData boltData)
        {
            
            // Preloaded bolts take their tension resistance from the connector alone; all other
            // bolts use Fub times the tension area.
            if (boltData.IsPreloadedBolt)
                return GenericCalculators.GenericCalculatorCHN.PreloadedBoltTensionResistance(boltData.Connector);

             return GenericCalculators.GenericCalculatorCHN.BoltTensionResistance(boltData.Fub, boltData.TensionArea);
        }

        public double HorizontalTyingCoeffMu()
        {
            return 1.0;
        }

        /// <summary>
        /// With a dissipative zone setting the result is ConnectionCoeff divided by
        /// StrainHardeningFactor, e.g. 1.2 / 1.1 ≈ 1.09; with null dz it is 1.0.
        /// </summary>
        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            // applied over strength
            if (dz != null)
                return dz.ConnectionCoeff / dz.StrainHardeningFactor;
            return 1.0;
        }

        public double HssFyReduction(IMatSteel mat, double thick)
        {
            double fy = mat.GetFy(thick);
            // Each band includes its upper bound: fy of exactly 355000000 still returns 1, and
            // 420000000 returns 0.9.
            if (fy <= 355000000) return 1;
            if (fy <= 460000000) return 0.9;
            if (fy <= 550000000) return 0.86;
            return 0.8;
        }

        public double ConcreteFc(IMatConcrete matConcrete)
        {
            if (matConcrete == null)
                return 0;
            return matConcrete.Fc;
        }

        public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
        {
            return 1;
        }

        public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
        {
            // The result is 0.9 times the connector's hole factor, e.g. a hole factor of 0.8 gives
            // 0.72.
            double holeFactor = UtilCHN.GetPreloadedBoltHoleFactor(boltData.Connector);
            return 0.9 * holeFactor;
        }

        public IMaterial GetCriticalMaterial(IWeld wld)
        {
            return wld.Material;
        }

        public void GetFrictionFactors(out double alpha, out double gamma)
        {
            alpha = 1;
            gamma = 1;
        }

        public double GetInteractionCoeff()
        {
            return 1.0;
        }

        public double HardeningCoefficient(double defValue)
        {
            return 0.97;
        }

        public double MrdAnchor(double fy, double d)
        {

            // wEl is d³ / 6 with a factor of 1.0 on the moment, e.g. d = 0.02 and fy = 240e6 give
            // about 320.
            double wEl = Math.Pow(d, 3) / 6.0;
            return 1.0 * fy * wEl;
        }

        public int Mtype()
        {
            return 2;
        }

        public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
        {
            return defValue;
        }

        public double WeldClwFactor()
        {
            return 1.0;
        }

        public double WeldSigmaLimit(IWeldData weldData)
        {
            return weldData.Fuw;
        }

        public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
        {
            return 1.0;
        }

        public int Wtype(IWeld weld)
        {
            return 3;
        }
        public double WtypeC1(IWeldData weldData)
        {
            double thetaMin = 0;
            // thetaMin starts at 0 and is overwritten through the out parameter, then selects beta
            // together with the weld load type.
            UtilCHN.GetFusionFaceAngle(weldData.ConnectedParts, out thetaMin);
            double beta = UtilCHN.GetWeldBetaF(weldData.WeldLoadTypeCHN, thetaMin);
            double beta_sq = beta * beta;

            // The result is 1 / beta², e.g. beta = 1.25 gives 1.5625 and returns 0.64.
            beta_sq = 1.0 / beta_sq;
            return beta_sq;
        }
        public double WtypeC2(IWeldData weldData)
        {
            return 1.0;
        }

        public double SizeFactorCoeff(double sizeFactor)
        {
            return 1.0;
        }

        public double GetDesignYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
        {
            if (material == null)
                throw new MathNet.Numerics.InvalidParameterException();

            // The factor is the table value divided by fy, so multiplying back by fy yields the
            // table design strength itself.
            return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }
        public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
        {
            // Throws when the material isn't an IMatSteelCHN; e.g. fy 300e6 with a table value of
            // 270e6 gives 0.9.
            IMatSteelCHN materialCHN = material as IMatSteelCHN ?? throw new MathNet.Numerics.InvalidParameterException();
            return materialCHN.GetDesignYieldStrengthFromTable(plateThickness) / material.GetFy(plateThickness);
        }
        public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
        {
            pbush.Mmm = 1.01;
            pbush.Mtype = 3;
            pbush.Fric = false;

            // FLS must be set before dispLim, which reads it; e.g. Fpre 100000, Mu 0.3 and KS 1e9
            // give FLS 29400, dispLim 2.94e-5 and Uls 8.82e-5.
            pbush.FLS = pbush.Fpre * pbush.Mu * 0.98;
            double dispLim = pbush.FLS / pbush.KS;
            pbush.Uls = 3 * dispLim;
        }

        public double AnchorShearResistance(BoltData boltData, IConnector connector)
        {
            return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
        }
    }
}
