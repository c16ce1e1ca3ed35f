/*
 * Supplies the EN-specific resistances and factors requested through ICodeBridge. The partial
 * safety factors are read from the connection setup and its ISteelSetupECEN once, at construction.
 * The gamma fields are then shared by the bolt, anchor, weld and friction members, so each result
 * uses the factors captured when the bridge was built. Most bolt checks delegate to
 * CalculatorGeneral with gammaM2, while anchor tension, the weld stress limit and WsMax are
 * computed here. Construction throws ArgumentException when the steel setup is of another type.
 */
using AnalysisModel;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using GALVENO.DataModel;
using System;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.Services.Setup.Steel.ECEN;

namespace AnalysisModelCreatorConnection
{
    public class CodeBridgeEN : ICodeBridge
    {
        private IConnectionSetup connectionSetup;
        private ISteelSetupECEN steelSetup;
        /// <summary>
        /// These defaults never survive construction, because the constructor either throws or
        /// assigns all three fields.
        /// </summary>
        private double gammaM2 = 1.25;
        private double gammaM3 = 1.25;
        private double gammaMu = 1.1;

        public CodeBridgeEN(IConnectionSetup connectionSetup, int analysisCheckType)
        {
            this.connectionSetup = connectionSetup;
            this.steelSetup = connectionSetup.SteelSetup as ISteelSetupECEN ?? throw new System.ArgumentException("Casting of SteelSetup to the EN code failed");
            this.gammaM2 = steelSetup.GammaM2;
            this.gammaM3 = connectionSetup.GammaM3;
            this.gammaMu = steelSetup.GammaMu;
            // When analysisCheckType is 6, every later use of gammaM2 in this instance takes
            // gammaMu instead: bolt shear, bearing and tension, the weld limit and the anchor
            // moment.
            if (analysisCheckType == 6)
                this.gammaM2 = gammaMu;
        }

        public double ConcreteFc(IMatConcrete matConcrete)
        {
            if (matConcrete == null)
                return 0;
            return matConcrete.Fc;
        }

        public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
        {
            return CalculatorGeneral.BoltShearResistance(boltData.TensionArea, boltData.GrossArea, boltData.Fub, gammaM2, shearPlaneThread, boltData.GradeName, boltData.Betap);
        }
        public double AnchorShearResistance(BoltData boltData, IConnector connector)
        {
            if (boltData.IsCastInAnchor)
            {
                // Cast-in anchors take the smaller of two checks: a bolt-style shear check that
                // uses CrossThread as its thread flag, and a cast-in shear check with alphaB
                // derived from Fyb. For example, 50000 and 42000 give 42000.
                double anchorShearCond = CalculatorGeneral.BoltShearResistance(boltData.TensionArea, boltData.GrossArea, boltData.Fub, gammaM2, boltData.CrossThread, boltData.GradeName, boltData.Betap);

                var alphaB = CalculatorGeneral.GetAnchorCastInReductionFactorAlphaB_EN(boltData.Fyb);
                double anchorShearCast = CalculatorGeneral.AnchorCastInShearResistance_EN(alphaB, boltData.Fub, boltData.TensionArea, gammaM2);

                return Math.Min(anchorShearCond, anchorShearCast);
            }
            else
            {
                // Other anchors use the connector tensile area times its fu, with no partial
                // factor.
                return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
            }
        }

        public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, IMatSteel plateMaterial)
        {
            return CalculatorGeneral.BoltBearingResistance(boltData.Diameter, plateFu, plateThickness, gammaM2);
        }

        public double GetInteractionCoeff()
        {
            return 1.4;
        }

        public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
        {
            double tension = boltData.TensionArea;
            // Preload is Fub × tension area / gammaM3, e.g. 1000e6 × 245e-6 / 1.25 = 196000.
            return boltData.Fub * tension / gammaM3;
        }

        public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
        {
            return 1;
        }

        public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
        {
            return factorPreloadBolt;
        }

        public double BoltTensionResistance(BoltData boltData)
        {
            if (boltData.IsAnchor)
            {
                double val;
                if (boltData.IsCastInAnchor)
                {
                    // Cast-in anchors are scaled by K2 and divided by the gammaM2 field.
                    val = boltData.K2 * boltData.Fub * boltData.TensionArea / gammaM2;
                }
                else
                {
                    // This local gammaM2 hides the field and is the larger of 1.2·Fub/Fyb and 1.4.
                    // Fub 800e6 with Fyb 640e6 gives 1.5, while Fub 400e6 with Fyb 350e6 gives
                    // 1.371, so 1.4 is used.
                    double gammaM2 = Math.Max(1.2 * boltData.Fub / boltData.Fyb, 1.4);
                    val = boltData.Fub * boltData.TensionArea / gammaM2;
                }

                // DecreasingFtrd scales anchor tension only when it is a number above 0.001; NaN,
                // zero or tiny values leave val unchanged.
                if (!double.IsNaN(connectionSetup.DecreasingFtrd) && connectionSetup.DecreasingFtrd > 0.001)
                    val = val * connectionSetup.DecreasingFtrd;
                return val;
            }
            else
                return CalculatorGeneral.BoltTensionResistance(boltData.K2, boltData.Fub, boltData.TensionArea, gammaM2, double.NaN);
        }

        public void GetFrictionFactors(out double alpha, out double gamma)
        {
            alpha = 0.8;
            // gamma is the gammaM3 captured at construction.
            gamma = gammaM3;
        }

        public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
        {
            double fy = sigmaY;
            // docSigEps × epl equals sigmaLim − fy, so ret is (0.9·weldFu/gammaM2 − (sigmaLim −
            // fy)) / fy, capped at 1.0 with no lower bound. For example, fy 355, sigmaLim 360,
            // weldFu 510 and gammaM2 1.25 give 362.2 / 355 ≈ 1.02, returned as 1.0. An epl of zero
            // makes ret NaN.
            double docSigEps = (sigmaLim - fy) / epl;
            double ret = (0.9 * weldFu / gammaM2 - docSigEps * epl) / fy;
            if (ret > 1.0) ret = 1.0;
            return ret;
        }

        /// <summary>
        /// Over-strength applies only when appOver is set, the material is an IMatSteelECEN and its
        /// GammaOVfy is at least 1.0; every other case returns 1.0.
        /// </summary>
        public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz)
        {
            double value = 1.0;
            // applied over strength
            if (appOver && mat is IMatSteelECEN matEC && matEC.GammaOVfy >= 1.0)
                value *= matEC.GammaOVfy;
            return value;
        }

        public double HssFyReduction(IMatSteel mat, double thick)
        {
            // Stepped by fy at the given thickness, with inclusive upper bounds, e.g. 420000000
            // returns 0.9.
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

        public double HorizontalTyingCoeffMu()
        {
            // This is GammaMu as read at construction; the check-type switch changes only gammaM2,
            // not this value.
            return this.gammaMu;
        }

        public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue)
        {
            return defValue;
        }

        /// <summary>
        /// Static, so it uses no instance gammas. An EN welding material supplies BetaW directly,
        /// and a zero BetaW raises IdeaInformationException naming the material. Otherwise beta is
        /// stepped from the weld material fu, e.g. 470e6 gives 0.9, and anything above 510e6 gives
        /// 1.0.
        /// </summary>
        public static double GetWeldCorrelationCoeff(IOpenWeld weld)
        {
            IWeldingMaterialECEN iWeldECMat = weld.Material.WeldingMaterial as IWeldingMaterialECEN;

            if (iWeldECMat != null)
            {
                if (iWeldECMat.BetaW == 0.0)
                    throw new PrideZa.AppErrorHandler.IdeaInformationException(string.Format(SyneLin.Connections.Properties.Resources.BetawZero, iWeldECMat.Name));
                return iWeldECMat.BetaW;
            }

            double fu = AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);

            if (fu <= 360e6)
                return 0.8;
            if (fu <= 430e6)
                return 0.85;
            if (fu <= 490e6)
                return 0.9;
            if (fu <= 510e6)
                return 0.9;
            else return 1.0;
        }

        public double WeldSigmaLimit(IWeldData weldData)
        {
            double beta = GetWeldCorrelationCoeff(weldData.Weld);
            // For example, 510e6 / 0.9 / 1.25 ≈ 453.3e6.
            return weldData.Fuw / beta * (1.0 / gammaM2);
        }

        public double HardeningCoefficient(double defValue)
        {
            return defValue;
        }

        public GALVENO.StructModel.Libraries.Material.IMaterial GetCriticalMaterial(IWeld wld)
        {
            return wld.Material;
        }

        public double MrdAnchor(double fy, double d)
        {
            double wEl = Math.Pow(d, 3) / 6.0;
            // The moment is fy × d³/6 / gammaM2, so the check-type switch also affects it.
            return fy * wEl / gammaM2;
        }

        public int Wtype(IWeld weld)
        {
            return 1;
        }
        public double WtypeC1(IWeldData weldData)
        {
            return 1.0;
        }
        public double WtypeC2(IWeldData weldData)
        {
            return 1.0;
        }

        public int Mtype()
        {
            return 1;
        }

        public double WeldClwFactor()
        {
            return 1.6; // 1.6 γMw
        }

        public double SizeFactorCoeff(double sizeFactor)
        {
            // Written as a negated comparison so that NaN, like any value up to 1.0, returns 1.0;
            // only values strictly above 1.0 give 0.63.
            if (!(sizeFactor > 1.0))
                return 1.0;

            return 0.63;
        }

        public double GetDesignYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
        {
            if (material == null)
                throw new MathNet.Numerics.InvalidParameterException();

            // The factor is 1/GammaM0 whatever the thickness, so the design strength is fy /
            // GammaM0; a null material throws before that factor is read.
            return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
        }

        public double GetMaterialSafetyFactorForYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
        {
            return (1.0 / steelSetup.GammaM0);
        }

        /// <summary>
        /// The EN bridge leaves the spring data exactly as it receives it.
        /// </summary>
        public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
        {
        }
    }
}
