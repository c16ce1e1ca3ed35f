/*
 * Supplies the IND-specific resistances and factors requested through ICodeBridge. The bolt
 * factors gammaMb and gammaMf and the factor gammaM0 are copied from the ISteelSetupIND at
 * construction. Bolt checks delegate to GenericCalculators.GenericCalculatorIS and pass those
 * stored factors. The material safety factor reads GammaM0 from the setup on each call.
 * UpdateFrictionData also needs the mesh setup, whose ServiceFactor_Mf divides the slip limit.
 */
using AnalysisModel;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using GALVENO.DataModel;
using System;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.IND;
using SyneLin.WsLibCss.Material.ECEN;
using SyneLin.WsLibCss.Material;
using GALVENO.Services.Setup.Steel.IND;

namespace AnalysisModelCreatorConnection
{
    public class CodeBridgeIND : ICodeBridge
    {
        private ISteelSetupIND steelSetup;
        /// <summary>
        /// These defaults never survive construction, because the constructor either throws or
        /// assigns all three fields.
        /// </summary>
        private double gammaMb = 1.25;
        private double gammaMf = 1.25;
        private double gammaM0 = 1.0;

        public CodeBridgeIND(IConnectionSetup connectionSetup)
        {
            this.steelSetup = connectionSetup.SteelSetup as ISteelSetupIND ?? throw new System.ArgumentException("Casting of SteelSetup to the IND code failed");
            this.gammaMb = steelSetup.Bolt_GammaMb;
            this.gammaMf = steelSetup.Bolt_GammaMf;
            this.gammaM0 = steelSetup.GammaM0;
        }

        public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, IMatSteel plateMaterial)
        {
            return GenericCalculators.GenericCalculatorIS.BoltBearingResistance(boltData.Connector, plateFu, plateThickness, gammaMb);
        }

        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            return GenericCalculators.GenericCalculatorIS.GetPreloadedForce(boltData.Fub, boltData.Connector.Properties.ConnectorTensileArea);
        }

        public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
        {
            // Grip length, fillers and the connected plates are all passed on; the plates are
            // indexed directly by UniqueId, so the connector must have an entry.
            return GenericCalculators.GenericCalculatorIS.BoltShearResistance(shearPlaneThread, boltData.Fub, boltData.Connector, gammaMb, boltData.ConnectorGripLength, boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
        }

        public double BoltTensionResistance(BoltData boltData)
        {
            // Preloaded bolts pair gammaMf with gammaM0; other bolts pair gammaMb with gammaM0.
            if (boltData.IsPreloadedBolt)
                return GenericCalculators.GenericCalculatorIS.PreloadedBoltTensionResistance(boltData.Connector, gammaMf, gammaM0);
            return GenericCalculators.GenericCalculatorIS.BoltTensionResistance(boltData.Connector, gammaMb, gammaM0);
        }

        public double HorizontalTyingCoeffMu()
        {
            return 1.0;
        }

        /// <summary>
        /// Over-strength applies only when appOver is set, the material is an IMatSteelIND and its
        /// GammaOVfy is at least 1.0; otherwise the result is 1.0.
        /// </summary>
        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            double value = 1.0;
            // applied over strength
            if (appOver && mat is IMatSteelIND matIN && matIN.GammaOVfy >= 1.0)
                value *= matIN.GammaOVfy;
            return value;
        }

        public double HssFyReduction(IMatSteel mat, double thick)
        {
            // Stepped by fy at the given thickness, with inclusive upper bounds, e.g. 500000000
            // returns 0.86.
            double fy = mat.GetFy(thick);
            if (fy <= 355000000)
                return 1;
            else if (fy <= 460000000)
                return 0.9;
            else if (fy <= 550000000)
                return 0.86;
            else
                return 0.8;
        }

        public double ConcreteFc (IMatConcrete matConcrete)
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
            return 1;
        }

        public IMaterial GetCriticalMaterial(IWeld wld)
        {
            return wld.Material;
        }

        public void GetFrictionFactors(out double alpha, out double gamma)
        {
            alpha = 1.0;
            gamma = 1.0;
        }

        public double GetInteractionCoeff()
        {
            return 1.0;
        }

        public double HardeningCoefficient(double defValue)
        {
            return defValue;
        }

        public double MrdAnchor(double fy, double d)
        {
            double wEl = Math.Pow(d, 3) / 6.0;
            // For example, d 0.02, fy 250e6 and gammaMb 1.25 give about 266.7.
            return fy * wEl / gammaMb;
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
            // The divisor is √3 × 1.25 ≈ 2.165, fixed and independent of the setup, e.g. 410e6
            // gives about 189.4e6.
            return weldData.Fuw / (Math.Sqrt(3) * 1.25);
        }

        public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim,  double steelFu, double weldFu)
        {
            return 1.0;
        }

        public int Wtype(IWeld weld)
        {
            return 3;
        }

        public double WtypeC1(IWeldData weldData)
        {
            return 1.0;
        }
        public double WtypeC2(IWeldData weldData)
        {
            // This bridge returns 3.0 for the second weld coefficient while the first stays at
            // 1.0.
            return 3.0;
        }

        public double SizeFactorCoeff(double sizeFactor)
        {
            return 1.0;
        }

        public double GetDesignYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
        {
            if(material==null)
                throw new MathNet.Numerics.InvalidParameterException();
            
            return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }

        public double GetMaterialSafetyFactorForYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
        {            
            // Design strength is therefore fy / GammaM0, whatever the plate thickness.
            return (1.0 / steelSetup.GammaM0);
        }

        public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshData)
        {
            pbush.Mmm = 1.01;
            pbush.Mtype = 2;
            pbush.Fric = false;

            // Mmm, Mtype 2 and Fric false are fixed first; then, for example, Fpre 100000, Mu 0.3
            // and ServiceFactor_Mf 1.25 give FLS 24000, and a zero factor gives infinity.
            pbush.FLS = pbush.Fpre * pbush.Mu / meshData.ServiceFactor_Mf;
        }

        public double AnchorShearResistance(BoltData boltData, IConnector connector)
        {
            // Anchor shear is the connector tensile area times its fu, with no partial factor.
            return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
        }
    }
}
