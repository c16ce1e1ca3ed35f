/*
 * Supplies the HKG-specific resistances and factors requested through ICodeBridge, keeping only
 * the ISteelSetupHKG cast from the connection setup. Bolt checks delegate to
 * GenericCalculators.GenericCalculatorHK and UtilHK, and several of them look up the plates
 * connected to the bolt's connector by its UniqueId. Design yield strength is the smaller of fy /
 * GammaM1 and fu / GammaM2. A private helper turns that minimum into a factor on fy, which both
 * the material safety factor and the anchor moment use. Most other members return fixed factors.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.HK;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Services.Setup.Steel.HKG;

namespace AnalysisModelCreatorConnection
{
    public class CodeBridgeHKG : ICodeBridge
    {
        private ISteelSetupHKG steelSetup;

        public CodeBridgeHKG(IConnectionSetup connectionSetup)
        {
            this.steelSetup = connectionSetup.SteelSetup as ISteelSetupHKG ?? throw new System.ArgumentException("Casting of SteelSetup to the HKG code failed");
        }

        public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, IMatSteel plateMaterial)
        {
            IMatSteel Mi = null;
            IList<IPlate> iConPart;
            // When the connector has connected plates, the first plate's material is used, or null
            // if it isn't an IMatSteel; with no entry, null is passed on.
            if (boltData.AllConnectedPlatesConnector.TryGetValue(boltData.Connector.UniqueId, out iConPart))
            {
                Mi = iConPart[0].Material as IMatSteel;
            }

            return GenericCalculators.GenericCalculatorHK.BoltBearingResistance(boltData.Connector, plateThickness, Mi);
        }

        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            return GenericCalculators.GenericCalculatorHK.GetPreloadedForce(boltData.Connector.Properties.GradeName, boltData.Connector.Properties.ConnectorTensileArea);
        }

        public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
        {
            // Unlike bearing, this indexes the plate lookup directly, so a connector with no entry
            // fails here instead of falling back to null.
            return GenericCalculators.GenericCalculatorHK.BoltShearResistance(shearPlaneThread, boltData.Connector, boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
        }

        public double BoltTensionResistance(BoltData boltData)
        {
            // Pt is read before the branch but feeds only the non-preloaded path.
            double pt = UtilHK.GetSpecificBoltMaterialProperty(boltData.Connector.Properties, "Pt");
            if (boltData.IsPreloadedBolt)
                return GenericCalculators.GenericCalculatorHK.PreloadedBoltTensionResistance(boltData.Connector);
            return GenericCalculators.GenericCalculatorHK.BoltTensionResistance(boltData.TensionArea, pt);
        }

        public double HorizontalTyingCoeffMu()
        {
            return 1.0;
        }

        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            return 1.0;
        }

        public double HssFyReduction(IMatSteel mat, double thick)
        {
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
            return 1;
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
            return defValue;
        }

        public double MrdAnchor(double fy, double d)
        {
            double wEl = Math.Pow(d, 3) / 6.0;
            // Passing double.MaxValue as the ultimate strength makes the fu branch so large that
            // the yield branch always wins, so the moment is fy × d³/6 / GammaM1.
            return CalculatePseudoMaterialSafetyFactorForYieldStrength(fy, double.MaxValue) * fy * wEl;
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
            // Only the first element of the returned tuple is used as the limit.
            return AnalysisModelCreatorConnection.GenericCalculators.GenericCalculatorHK.GetWeldDesignStrength(weldData.Weld).Item1;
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
            return 1.0;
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

            double yieldStrength = material.GetFy(plateThickness);
            double ultimateStrength = material.GetFu(plateThickness);

            // For example, fy 460e6, fu 540e6, GammaM1 1.0 and GammaM2 1.25 give min(460e6, 432e6)
            // = 432e6.
            return Math.Min(yieldStrength / steelSetup.GammaM1, ultimateStrength / steelSetup.GammaM2);
        }

        public double GetMaterialSafetyFactorForYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
        {
            if (material == null)
                throw new MathNet.Numerics.InvalidParameterException();

            double yieldStrength = material.GetFy(plateThickness);
            double ultimateStrength = material.GetFu(plateThickness);

            return CalculatePseudoMaterialSafetyFactorForYieldStrength(yieldStrength, ultimateStrength);
        }

        private double CalculatePseudoMaterialSafetyFactorForYieldStrength(double yieldStrength, double ultimateStrength)
        {
            // Returns the factor f for which fy × f equals min(fy/GammaM1, fu/GammaM2). Fy 355e6
            // with fu 470e6 stays in the yield branch and returns 1/GammaM1, while 460e6 with
            // 540e6 gives 432e6 / 460e6 ≈ 0.939.
            if (yieldStrength / steelSetup.GammaM1 <= ultimateStrength / steelSetup.GammaM2)
            {
                return (1.0 / steelSetup.GammaM1);
            }
            else
            {
                return (ultimateStrength / steelSetup.GammaM2) / yieldStrength;
            }
        }

        public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
        {
            // Only the slip limit is set, as preload times friction with no reduction; other pbush
            // fields keep their values.
            pbush.FLS = pbush.Fpre * pbush.Mu;
        }

        public double AnchorShearResistance(BoltData boltData, IConnector connector)
        {
            // Anchor shear is the connector tensile area times its fu, with no partial factor.
            return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
        }
    }
}
